/*
 * Presents a tree of bindings (a standard root, a hole root, an arbitrary root and a componentry
 * root), lets the user pick one with a positive quantity, and returns it as a CommonBinding.
 * setBinding must run first to build the master root nodes. setBndMode then decides which roots
 * are shown and rebuilds the tree. setSelectedBnd preselects a node, and getSelectedBinding reads
 * the result after the dialog closes. Selecting a node fills the preview image, the big preview
 * window and the detail boxes. Search marks matching nodes in bold until the search is cancelled.
 * The big preview is an owned window kept beside the form's right edge.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyteRel.Plugins.Furniture.FurBinding;
using CyteRel.Plugins.Furniture.FurBinding.Properties;
using System.Resources;
using CyteRel.bCAD4;

using fo;
using fo.bnd;
using fo.material;
using fo.ui;

using drarebex.util;

using bCAD_Controls;

namespace CyteRel.Plugins.Furniture.FurBnd
{
  public partial class SelectBindingForm : Form
  {
    /// <summary>
    /// Caption of the dialog; setBndMode puts it back, replacing any other caption text.
    /// </summary>
    static public string STR_CAPTION = foStrings.ID_ADD;

    /// <summary>
    /// Bit flags combined into m_mode by setBndMode. Holes plus arbitrary bindings gives 1 + 8 = 9.
    /// AXESYM and ANG (mask 6) decide whether the standard root is shown, and mask 7 gates the
    /// standard/hole lookup in findSimpleBndParent.
    /// </summary>
    private const int MODE_HOLE  = 1;
    private const int MODE_AXESYM= 2;
    private const int MODE_ANG   = 4;
    private const int MODE_ABND  = 8;
    private const int MODE_CBND  = 16;
    
    /// <summary>
    /// Starts at 0, so the first setBndMode call with any flag set always rebuilds the tree. A call
    /// with every flag false matches 0 and returns early, leaving the tree empty.
    /// </summary>
    private int         m_mode = 0;

    /// <summary>
    /// Master root nodes built by setBinding. m_smpNode is never put in the tree itself;
    /// setNodesToView shows a filtered copy of it instead. The other three are added directly.
    /// </summary>
    private BndTreeNode m_smpNode = null;
    private BndTreeNode m_holeNode = null;
    private BndTreeNode m_aNode = null;
    private BndTreeNode m_cNode = null;

    /// <summary>
    /// Node treated as the current choice; written by tvBnd_beforeSelect and setSelectedBnd, and
    /// read by getSelectedBinding.
    /// </summary>
    private BndTreeNode m_selNode;
    /// <summary>
    /// Nodes currently drawn in bold as search hits; OnCancelSearch unmarks them and empties the
    /// list.
    /// </summary>
    private List<TreeNode> _findBindingList;
    private Font _markFont;
    private Font _normFont;
    private bCADEditor _ctxt;
    private ViewIMGForm preViewBig;

    private string      m_urlHTML = string.Empty;
    private string      m_noBndImgPath = string.Empty;
    private string      bndConstImgDir = string.Empty;
    private string      bndBlockPath = string.Empty;

    /// <summary>
    /// Default of 10 is shown by init. setGetCount(true) resets it to 1 only when the flag actually
    /// changes, and m_getCount starts true, so a form that keeps the count row starts at 10.
    /// </summary>
    private int m_count = 10;
    private bool m_getCount = true;
    /// <summary>
    /// Becomes false when edtCount holds an invalid count; butOK_click then refuses to close with
    /// OK.
    /// </summary>
    private bool m_allOK = true;

    /// <summary>
    /// Until the first activation, setSelectedBnd only stores the node, and OnActivated applies it.
    /// </summary>
    private bool m_firstActivate = true;

    /// <summary>
    /// Passed on to the search form each time it opens.
    /// </summary>
    public string _copyedName = string.Empty;
    public string _copyedCode = string.Empty;

    /// <summary>
    /// Key that selects which saved width/height pair is read at construction and written on
    /// closing.
    /// </summary>
    private string _regName = string.Empty;

    public SelectBindingForm(bCADEditor ctxt)
    {
      // Must come first: init and everything after it use the controls and the image list created
      // here.
      InitializeComponent();
      _ctxt = ctxt;
      init();
      _findBindingList = new List<TreeNode>();
      btnCancelSearch.Enabled = false;
    }

    public SelectBindingForm(string appRegistryNode, bCADEditor ctxt)
      : this(ctxt)
    {
      _regName = appRegistryNode;
      // Restores the saved size for _regName once the base constructor has finished its setup.
      setInitialGabarit();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) components.Dispose();
      base.Dispose(disposing);
    }
    
    private void setLanguage()
    {
      Text = STR_CAPTION;
    }

    /// <summary>
    /// Builds a white bitmap with one-pixel dots at odd x positions along the middle row, and puts
    /// it in image slot 8. With a 16×16 image list, dots land at x = 1, 3, …, 15, which is 8 dots
    /// at y = 8. The image list must already hold at least 9 images.
    /// </summary>
    private void prepareDotImage()
    {
      int   w = imageList.ImageSize.Width;
      int   h = imageList.ImageSize.Height;
      Bitmap m_Bitmap = new Bitmap(w, h);

      Graphics graph = Graphics.FromImage(m_Bitmap);
      graph.FillRectangle(new SolidBrush(Color.White), 0, 0, w, h);

      SolidBrush brush = new SolidBrush(Color.FromKnownColor(KnownColor.ControlDark));
      for(int k = 1; k < w; k += 2)
        graph.FillRectangle(brush, k, h / 2, 1, 1);

      graph.Dispose();

      imageList.Images[8] = (Image)m_Bitmap;
    }

    private void init()
    {
      // Order matters: the fonts and the big preview window must exist before any node is selected
      // or marked.
      edtCount.Text = m_count.ToString();
      MarkFonts();
      initPreViewBig();
      setLanguage();
      prepareDotImage();
    }

    private void MarkFonts()
    {
      // _normFont is the dialog font; _markFont is a bold font of the same family and point size,
      // used by MarkNode for search hits.
      _normFont = SystemFonts.DialogFont;
      string name = _normFont.FontFamily.Name;
      float size = _normFont.SizeInPoints;

      _markFont = new Font(name, size, FontStyle.Bold);
    }

    // public methods

    #region bnd

    public virtual void setBinding(SimpleBnd.Binding bnd, BindingTreeNode aTree, BindingTreeNode cTree)
    {
      // Builds the four master roots from the standard binding and the two user-binding trees, and
      // marks them expanded.
      BndTreeNodeCreator creator = new BndTreeNodeCreator(bnd, aTree, cTree);

      m_smpNode = creator.getStandartBindingNode();
      m_holeNode = creator.getHoleNode();
      m_aNode = creator.getArbitraryBindingNode();
      m_cNode = creator.getComponentryBindingNode();

      m_smpNode.Expand();
      m_holeNode.Expand();
      m_aNode.Expand();
      m_cNode.Expand();

      // Forces the next setBndMode call to rebuild the tree, even when its flags are the same as
      // before.
      m_mode = 0;

    }

    public virtual void setGetCount(bool val)
    {
      // Only a real change shows or hides the count row and resizes the list.
      if (m_getCount == val) return;
      m_getCount = val;
      lblQty.Visible = m_getCount;
      edtCount.Visible = m_getCount;
      lblPiece.Visible = m_getCount;
      if (m_getCount)
      {
        m_count = 1;
        // With the row shown, the tree and comment box end half a font size above edtCount; a font
        // of size 8.25 gives a gap of 4 pixels. With the row hidden, they stretch down to
        // edtCount's bottom edge.
        int h = (int)(Font.Size/2.0f);
        tvBnd.Height = edtCount.Location.Y - tvBnd.Location.Y - h;
        edtComment.Height = edtCount.Location.Y - edtComment.Location.Y - h;
      }
      else
      {
        tvBnd.Height = edtCount.Location.Y - tvBnd.Location.Y + edtCount.Height;
        edtComment.Height = edtCount.Location.Y - edtComment.Location.Y + edtCount.Height;
      }

      edtCount.Text = m_count.ToString();
    }

    public virtual void setBndMode(bool holes, bool axesym, bool ang, bool aBnd, bool cBnd)
    {
      Text = STR_CAPTION;  // clear find header

      // Sums the requested flags. Axisymmetric plus componentry gives 2 + 16 = 18.
      int iMode = (holes ? MODE_HOLE : 0) + (axesym ? MODE_AXESYM : 0) + (ang ? MODE_ANG : 0) +
          (aBnd ? MODE_ABND : 0) + (cBnd ? MODE_CBND : 0);

      if (iMode == m_mode) return;
      // Runs before m_mode changes, because it checks the old mode and the standard root that is
      // still displayed, so the expanded groups carry over into the rebuilt copy.
      adjustSimpleBndNode();
      m_mode = iMode;

      setNodesToView();
    }

    public virtual void setSelectedBnd(CommonBinding cb)
    {
      // findNode maps the binding to its tree node. A null binding, or one that is not found,
      // falls back to the first root.
      m_selNode = getBndTreeNode(findNode(cb));

      if (!m_firstActivate && (m_selNode != null))
      {
        tvBnd.SelectedNode = m_selNode;
        m_selNode.EnsureVisible();
      }
    }

    public virtual CommonBinding getSelectedBinding()
    {
      CommonBinding cb = null;
      // Returns null with no selection or when a folder node (type bit 2) is chosen.
      if (m_selNode == null) return cb;

      int iType = m_selNode.NodeType;
      if (BndNodeType.containThisType(iType, 2)) return cb;

      object oData = m_selNode.NodeData;
      // A stored CommonBinding is returned as the node's own object, so its count fields below are
      // written onto that object.
      if (oData is CommonBinding) cb = (CommonBinding)oData;
      else
      {
        // A UserBinding is converted. It is marked as componentry if the node type has bit 32, and
        // it records its folder path so findUserBnd can locate it again later.
        UserBinding ub = (UserBinding)oData;
        ub.ComponentryType = BndNodeType.containThisType(iType, 32);
        cb = ub.getCommonBinding();
        cb._path = getFullNodePath(m_selNode);
        cb.existInBank = true;
      }

      // Total price is count times unit price; a count of 3 at a price of 12.5 gives 37.5.
      cb.usedCount = m_count;
      cb.priceSum = cb.usedCount * cb.price;

      return cb;
    }

    public virtual void setHtmlPathes(string url, string noBndImgPath)
    {
      m_urlHTML = url;
      m_noBndImgPath = noBndImgPath;

      // Forwards the page URL and the fallback image path to the small preview control.
      bndPreview.setURL(m_urlHTML, m_noBndImgPath);
    }

    public virtual void setImagePathes(string imagePath, string constTypeImagePath)
    {
      // bndConstImgDir is joined directly with file names such as "NoBnd.bmp", so it must end with
      // a path separator.
      bndBlockPath = imagePath;
      bndConstImgDir = constTypeImagePath;
    }

    // backstage
    private void setInitialGabarit()
    {
      // Only the names "Estimate", "FurnitureReport" and "ChangeBinding" select a saved size; any
      // other name keeps the designer size.
      if (string.IsNullOrEmpty(_regName)) return;

      if (_regName == "Estimate")
      {
        this.Width = FurBindingSettings.Default.EstimateSelectBindingW;
        this.Height = FurBindingSettings.Default.EstimateSelectBindingH;
      }
      else if (_regName == "FurnitureReport")
      {
        this.Width = FurBindingSettings.Default.ReportSelectBindingW;
        this.Height = FurBindingSettings.Default.ReportSelectBindingH;
      }
      else if (_regName == "ChangeBinding")
      {
        this.Width = FurBindingSettings.Default.ChangeSelectBindingW;
        this.Height = FurBindingSettings.Default.ChangeSelectBindingH;
      }
    }

    private void writeInitialGabarit()
    {
      // Mirror of setInitialGabarit. It runs from OnClosing and saves the settings at once, even
      // when no pair was updated.
      if (string.IsNullOrEmpty(_regName)) return;

      if (_regName == "Estimate")
      {
        FurBindingSettings.Default.EstimateSelectBindingW = this.Width;
        FurBindingSettings.Default.EstimateSelectBindingH = this.Height;
      }
      else if (_regName == "FurnitureReport")
      {
        FurBindingSettings.Default.ReportSelectBindingW = this.Width;
        FurBindingSettings.Default.ReportSelectBindingH = this.Height;
      }
      else if (_regName == "ChangeBinding")
      {
        FurBindingSettings.Default.ChangeSelectBindingW = this.Width;
        FurBindingSettings.Default.ChangeSelectBindingH = this.Height;
      }

      FurBindingSettings.Default.Save();
    }

    private void setPreviewImage(BndTreeNode node)
    {
      string name = null;
      string text = string.Empty;
      string fullPath = string.Empty;

      // Picks the image in this order: a null node, type 0 or type bit 1 gives NoBnd; standard
      // types get their own fixed image; folders (bit 2) or nodes without a UserBinding give
      // NoBnd; any other node gets an image resolved from the block path, with NoBnd as the
      // fallback.
      if (node == null)
      {
        name = bndConstImgDir + "NoBnd.bmp";
        text = Text;
        fullPath = string.Empty;
      }
      else
      {
        int iType = node.NodeType;
        text = node.Text;
        fullPath = node.FullPath;
        UserBinding ubind = BindingUtil.getUserBinding(node);

        if (BndNodeType.containThisType(iType, 1) || iType == 0) name = bndConstImgDir + "NoBnd.bmp";
        else if (BndNodeType.isStandartBindingType(iType)) name = bndConstImgDir + BindingUtil.getStandartBndImageName(iType);
        else if (BndNodeType.containThisType(iType, 2) || ubind == null) name = bndConstImgDir + "NoBnd.bmp";
        else name = BindingUtil.getImageName(bndBlockPath, ubind, bndConstImgDir + "NoBnd.bmp");
      }

      // Keeps both previews in step. The big window's caption shows the node text, and its file
      // box shows the full tree path.
      bndPreview.setImagePath(name);
      preViewBig.setImageFileName(name);
      preViewBig.Text = text;
      preViewBig.editFileName.Text = fullPath;
    }

    private void setComment(BndTreeNode node)
    {
      // Clears every box first, so a folder or a null node leaves the details empty.
      edtComment.Text = string.Empty;
      edtCode.Text = string.Empty;
      edtProduser.Text = string.Empty;
      edtPrice.Text = string.Empty;

      char dc = Round.delimeter();

      if (node == null) return;

      UserBinding ub = BindingUtil.getUserBinding(node);
      // A UserBinding takes precedence over a CommonBinding. Group objects show no price;
      // otherwise the price is rounded to 2 digits with the locale delimiter, followed by two
      // spaces and the currency sign.
      if (ub != null)
      {
        edtComment.Text = ub.Comment;
        edtCode.Text = ub.Code;
        edtProduser.Text = ub.Producer == null ? string.Empty : ub.Producer.Name;
        if (ub.GroupObject) edtPrice.Text = string.Empty;
        else edtPrice.Text = Round.round(ub.Price, 2, dc, false)  + "  " + (ub.CurencyProp == null ? string.Empty : ub.CurencyProp.indication );
        return;
      }

      CommonBinding cb = BindingUtil.getCommonBinding(node);
      if (cb != null)
      {
        edtComment.Text = cb.comment;
        edtCode.Text = cb.code;
        edtProduser.Text = cb.produser == null ? string.Empty : cb.produser;
        edtPrice.Text = Round.round(cb.price, 2, dc, false) + "  " + (cb.currency == null ? string.Empty : cb.currency.indication);
        return;
      }
    }

    /// <summary>
    /// Collects the texts of the ancestors between the node and its root, nearest ancestor last.
    /// For Root &gt; A &gt; B &gt; leaf, the result is ["A", "B"]. The node itself and the root are
    /// left out, so the node must have a parent.
    /// </summary>
    private string[] getFullNodePath(TreeNode treeNode)
    {
      List<string> lstr = new List<string>();

      TreeNode tn = treeNode;
      tn = tn.Parent;

      while (tn.Parent != null)
      {
        lstr.Insert(0, tn.Text);
        tn = tn.Parent;
      }

      return lstr.ToArray();
    }

    //

    private TreeNode findNodeInList(TreeNode node,
                                                          string name,
                                                          bool folder)
    {
      // Searches direct children only. The folder flag restricts matches to nodes with children or
      // to leaves, and the first match wins among duplicates. A null parent returns null, which
      // lets findUserBnd chain lookups without checks.
      if (node == null) return null;

      TreeNode tn = node.FirstNode;
      while (tn != null)
      {
        if (tn.Text.Equals(name))
        {
          if (folder && (tn.FirstNode != null)) return tn;

          if (!folder && (tn.FirstNode == null)) return tn;
        }

        tn = tn.NextNode;
      }

      return null;
    }

    private TreeNode findNodeByImageIdx(TreeNode parent,
                                                              int imageIdx)
    {
      // Returns the first direct child whose image index matches; the standard groups are told
      // apart by their icons.
      if (parent == null) return null;

      TreeNode tn = parent.FirstNode;
      while (tn != null)
      {
        if (tn.ImageIndex == imageIdx) return tn;
        tn = tn.NextNode;
      }

      return null;
    }

    private TreeNode findSimpleBndParent(CommonBinding cb)
    {
      // Returns null unless the hole, axisymmetric or angular bit is set. Type 256 resolves to the
      // hole root only in hole mode; other types map to a child of the first displayed root by its
      // image index.
      if ((m_mode & 7) == 0) return null;

      if (cb.type == 256)  // hole
      {
        if ((m_mode & MODE_HOLE) == MODE_HOLE) return m_holeNode;
        return null;
      }

      TreeNode nBnd = (TreeNode)tvBnd.Nodes[0];

      switch (cb.type)
      {
        case 4:     // STANDARTD_UPPER
          return findNodeByImageIdx(nBnd, 7);
        case 8:    // STANDARTD_LEFT
          return findNodeByImageIdx(nBnd, 4);
        case 16:    // STANDARTD_RIGHT
          return findNodeByImageIdx(nBnd, 5);
        case 32:    // STANDARTD_FRONT
          return findNodeByImageIdx(nBnd, 2);
        case 64:   // STANDARTD_BACK
          return findNodeByImageIdx(nBnd, 3);
        case 128:   // STANDARTD_BOTTOM
          return findNodeByImageIdx(nBnd, 6);
        case 1024:  // AXESYM_FRONT 
          return findNodeByImageIdx(nBnd, 0);
        case 2048:   // AXESYM_SIDE
          return findNodeByImageIdx(nBnd, 1);
      }

      return null;
    }

    private TreeNode findSimpleBnd(CommonBinding cb)
    {
      TreeNode nSimpleBndParent = findSimpleBndParent(cb);

      // Looks for a leaf with the binding's name under the group, falling back to the first root.
      TreeNode res = findNodeInList(nSimpleBndParent, cb.Name, false);
      if (res == null) res = tvBnd.Nodes[0];

      return res;
    }

    private TreeNode findUserBnd(CommonBinding cb)
    {
      TreeNode nUserBndParent;

      // Type 512 searches the arbitrary root, and any other user type searches the componentry
      // root. A root that is not currently in the tree view gives the first root.
      if (cb.type == 512) nUserBndParent = m_aNode;
      else nUserBndParent = m_cNode;

      if (nUserBndParent.TreeView == null) return tvBnd.Nodes[0];

      if (cb._path != null)
      {
        // Descends one folder per path segment. A missing segment makes the parent null, so the
        // final lookup returns null and the first root is used.
        for(int i = 0; i < cb._path.Length; i++) nUserBndParent = findNodeInList(nUserBndParent, cb._path[i], true);
      }

      TreeNode res = findNodeInList(nUserBndParent, cb.Name, false);
      if (res == null) res = tvBnd.Nodes[0];

      return res;
    }

    private TreeNode findNode(CommonBinding cb)
    {
      if (cb == null) return tvBnd.Nodes[0];

      if (BindingType.isUserBinding(cb.type))
      {
        return findUserBnd(cb);
      }

      return findSimpleBnd(cb);
    }

    private void adjustSimpleBndNode()
    {
      // Runs only if the mode in force had the axisymmetric or angular bit, meaning a
      // standard-root copy is at Nodes[0].
      if ((m_mode & 6) <= 0) return;

      BndTreeNode prev = getBndTreeNode(tvBnd.Nodes[0]);
      if (prev.m_expanded) m_smpNode.Expand();

      TreeNode[] cTnArray = new TreeNode[prev.GetNodeCount(false)];
      prev.Nodes.CopyTo(cTnArray, 0);

      TreeNode[] cTnArrayNew = new TreeNode[m_smpNode.GetNodeCount(false)];
      m_smpNode.Nodes.CopyTo(cTnArrayNew, 0);

      // Matches first-level groups by NodeType and expands the master group for each displayed
      // group flagged as expanded. Only the first match per group is considered.
      for (int i = 0; i < cTnArray.Length; ++i)
      {
        BndTreeNode cBndNode = getBndTreeNode(cTnArray[i]);

        for (int j = 0; j < cTnArrayNew.Length; ++j)
        {
          BndTreeNode newBndNode = getBndTreeNode(cTnArrayNew[j]);

          if (newBndNode.NodeType == cBndNode.NodeType)
          {
            if (!cBndNode.m_expanded) break;
            newBndNode.Expand();
            break;
          }
        }//j
      }//i
    }

    // действия с nodes
    public virtual void expandNode(TreeNode node)
    {
      // Depth-first pass that calls Expand on every node whose m_expanded flag is set. A node that
      // is not a BndTreeNode stops the walk on that branch.
      BndTreeNode bndn = getBndTreeNode(node);

      if (bndn == null) return;
      
      if (bndn.m_expanded) bndn.Expand();

      TreeNode z = bndn.FirstNode;
      while (z != null)
      {
        expandNode(z);
        z = z.NextNode;
      }
    }

    public virtual void expandAllNodes()
    {
    }

    public virtual void collapseNode(TreeNode node)
    {
      // Same depth-first walk as expandNode, collapsing each node whose m_expanded flag is set.
      BndTreeNode bndn = getBndTreeNode(node);

      if (bndn == null) return;

      if (bndn.m_expanded) bndn.Collapse();

      TreeNode z = bndn.FirstNode;
      while (z != null)
      {
        collapseNode(z);
        z = z.NextNode;
      }
    }

    public virtual void collapseAllNodes()
    {
      tvBnd.CollapseAll();
    }

    private BndTreeNode getOneBndNodeCopy(BndTreeNode src)
    {
      // Copies one node without its children. NodeData and Tag refer to the same objects as the
      // source.
      BndTreeNode newNode = new BndTreeNode(src.Text, src.ImageIndex, src.SelectedImageIndex);
      
      newNode.m_expanded = src.m_expanded;
      newNode.NodeType = src.NodeType;
      newNode.NodeData = src.NodeData;
      newNode.Tag = src.Tag;

      return newNode;
    }

    private BndTreeNode getBndNodeCopy(BndTreeNode from)
    {
      // Recursive copy of the whole subtree. It is needed because a TreeNode can have only one
      // parent, so children of the master m_smpNode cannot be added to the displayed root
      // directly.
      BndTreeNode to = getOneBndNodeCopy(from);

      TreeNode tnOldNodeChild = from.FirstNode;
      while (tnOldNodeChild != null)
      {
        BndTreeNode bndCh = getBndTreeNode(tnOldNodeChild);
        to.Nodes.Add(getBndNodeCopy(bndCh));
        tnOldNodeChild = tnOldNodeChild.NextNode;
      }//while

      return to;
    }

    private void getAxisymmetricNode(BndTreeNode node)
    {
      // Adds copies of the master's axisymmetric groups; getThreeAxisNode adds the remaining
      // groups.
      TreeNode tnChild = m_smpNode.FirstNode;

      while (tnChild != null)
      {
        BndTreeNode bndCh = getBndTreeNode(tnChild);
        int iType = bndCh.NodeType;
        if (BndNodeType.isAxisymmetricType(iType)) node.Nodes.Add(getBndNodeCopy(bndCh));

        tnChild = tnChild.NextNode;
      }
    }

    private void getThreeAxisNode(BndTreeNode node)
    {
      TreeNode tnChild = m_smpNode.FirstNode;

      while (tnChild != null)
      {
        BndTreeNode bndCh = getBndTreeNode(tnChild);
        int iType = bndCh.NodeType;
        if (!BndNodeType.isAxisymmetricType(iType)) node.Nodes.Add(getBndNodeCopy(bndCh));


        tnChild = tnChild.NextNode;
      }
    }

    private void setNodesToView()
    {
      // Rebuilds the roots in a fixed order: standard, hole, arbitrary, componentry. Mode 18 gives
      // a standard root holding only axisymmetric groups, followed by the componentry root. Clear
      // detaches the three masters, so re-adding them causes no parent conflict.
      tvBnd.BeginUpdate();

      tvBnd.Nodes.Clear();

      if (((m_mode & MODE_AXESYM) == MODE_AXESYM) || ((m_mode & MODE_ANG) == MODE_ANG))
      {
        BndTreeNode newNode = getOneBndNodeCopy(m_smpNode);

        if ((m_mode & MODE_AXESYM) == MODE_AXESYM) getAxisymmetricNode(newNode);
        if ((m_mode & MODE_ANG) == MODE_ANG) getThreeAxisNode(newNode);

        tvBnd.Nodes.Add(newNode);
      }

      if ((m_mode & MODE_HOLE) == MODE_HOLE) tvBnd.Nodes.Add(m_holeNode);
      if ((m_mode & MODE_ABND) == MODE_ABND) tvBnd.Nodes.Add(m_aNode);
      if ((m_mode & MODE_CBND) == MODE_CBND) tvBnd.Nodes.Add(m_cNode);

      if (tvBnd.GetNodeCount(false) > 0)
      {
        expandAllNodes();
        // Resets the selection to the first root; before the first activation this is only stored.
        setSelectedBnd(null);
      }

      tvBnd.EndUpdate();
    }

    BndTreeNode getBndTreeNode(TreeNode tn)
    {
      if (tn is BndTreeNode) return (BndTreeNode)tn;
      return null;
    }

    private void getCountFromEdt()
    {
      string val = edtCount.Text;
      // Stays false unless the text passes FurUtil.convert and parses to a positive number. For
      // "0" or "-2", m_count keeps its old value. An accepted value is written back in normalized
      // form.
      m_allOK = false;

      if (FurUtil.convert(val, true))
      {
        int i = Convert.ToInt32(val);
        if (i > 0)
        {
          m_count = i;
          edtCount.Text = m_count.ToString();
          m_allOK = true;
        }
      }
    }

    private void butOK_click(object source, EventArgs e)
    {
      if (!butOK.Enabled) return;
      // Moving focus to the button makes edtCount's Leave handler validate the count first, when
      // that box had focus, before m_allOK is read.
      butOK.Focus();

      if (m_allOK) DialogResult = DialogResult.OK;
    }

    private void butCancel_click(object source, EventArgs e)
    {
      // If the typed count is invalid, the text is restored to the last valid value; the designer
      // sets this button's DialogResult to Cancel.
      getCountFromEdt();
      if (!m_allOK) edtCount.Text = m_count.ToString();
    }

    private void edtCount_leave(object source, EventArgs e)
    {
      getCountFromEdt();

      string strError = string.Empty;

      // An invalid count keeps focus in edtCount with the text selected, and shows an error. A
      // valid count sets an empty message, which clears the error icon.
      if (!m_allOK)
      {
        ActiveControl = edtCount;
        edtCount.SelectAll();
        strError = foStrings.ID_VAL_HIGHER + '0';
      }

      errorProvider.SetError(edtCount, strError);
    }

    private void tvBnd_beforeCollapse(object source, TreeViewCancelEventArgs e)
    {
      // Records the collapsed state for adjustSimpleBndNode and expandNode, and swaps image 10 to
      // 9; tvBnd_beforeExpand does the reverse.
      BndTreeNode bndn = getBndTreeNode(e.Node);
      bndn.m_expanded = false;
      int a = bndn.ImageIndex;
      if (a == 10) BindingUtil.setNodeImageIndex(bndn, 9);
    }

    private void tvBnd_beforeExpand(object source, TreeViewCancelEventArgs e)
    {
      BndTreeNode bndn = getBndTreeNode(e.Node);
      bndn.m_expanded = true;
      int a = bndn.ImageIndex;
      if (a == 9) BindingUtil.setNodeImageIndex(bndn, 10);
    }

    // when user click on item (or use keyboard)
    private void tvBnd_beforeSelect(object source, TreeViewCancelEventArgs e)
    {
      // Fires for both mouse and keyboard selection. It updates the preview and details, and
      // disables OK for folder nodes (type bit 2).
      m_selNode = getBndTreeNode(e.Node);
      if (m_selNode == null) return;

      setPreviewImage(m_selNode);
      setComment(m_selNode);
      butOK.Enabled = !BndNodeType.containThisType(m_selNode.NodeType, 2);
    }


    protected override void OnActivated(EventArgs e)
    {
      base.OnActivated(e);
      // On the first activation, applies the stored selection or selects the first root. Every
      // activation returns focus to the tree.
      if (m_firstActivate)
      {
        m_firstActivate = false;
        expandAllNodes();
        if (m_selNode == null)
        {
          if (tvBnd.GetNodeCount(false) > 0)
          {
            tvBnd.SelectedNode = tvBnd.Nodes[0];
            tvBnd.Nodes[0].EnsureVisible();
         }
        }
        else
        {
          tvBnd.SelectedNode = m_selNode;
          m_selNode.EnsureVisible();
        }
      }
      tvBnd.Focus();
    }

    protected override void OnClosing(CancelEventArgs e)
    {
      // Saves the window size before the base class raises Closing.
      writeInitialGabarit();
      base.OnClosing(e);
    }

    #endregion
    // първият път, от клавиатурата да не залепва текста
    private void edtCount_enter(object source, EventArgs e)
    {
      // Selects the whole count so that typing replaces it rather than adding to it.
      edtCount.SelectAll();
    }

    #region SeachBinding

    private void OnSearchBinding(object sender, EventArgs e)
    {
      // Opens the search dialog, carrying the names passed in through the public fields. Each
      // criterion applies only when its box is checked, and the values are read before the dialog
      // is disposed.
      SearchBindinglForm search = new SearchBindinglForm((ListMat)null);
      search._copyedName = _copyedName;
      search._copyedCode = _copyedCode;

      if (_ctxt.ShowModalForm(search) != DialogResult.OK) return;

      bool useName = search.chkName.Checked;
      bool useCode = search.chkCode.Checked;
      bool useComment = search.chkComment.Checked;
      bool useProducer = search.chkProduser.Checked;

      string findName = useName ? search.edtName.Text : string.Empty;
      string findCode = useCode ? search.edtCode.Text : string.Empty;
      string findComment = useComment ? search.edtComment.Text : string.Empty;
      string findProducer = useProducer ? search.cmbProduser.Text : string.Empty;

      search.Dispose();
      search = null;

      TreeNode node = tvBnd.SelectedNode;
      // The search scope is the selected folder, the parent of a selected leaf, or the first root
      // when nothing is selected.
      if (node == null)
      {
        if (tvBnd.Nodes.Count == 0) return;
        node = tvBnd.Nodes[0];
      }
      else if (node.FirstNode == null) node = node.Parent;

      fo.ui.SearchBinding findBinding = new fo.ui.SearchBinding();
      List<TreeNode> findbind = findBinding.tryFind(node, findName, findCode, findComment, findProducer);

      // A successful search first unmarks the previous hits and then marks the new ones. An empty
      // result leaves the old marks in place and shows a message.
      if (findbind.Count > 0)
      {
        OnCancelSearch(null, EventArgs.Empty);
        _findBindingList.AddRange(findbind.ToArray());
        OnMarkBindings();
      }
      else MessageBox.Show( foStrings.ID_nothing_found);

      tvBnd.SelectedNode = node;
      btnCancelSearch.Enabled = _findBindingList.Count > 0;
    }

    private void MarkNode(TreeNode node, bool mark)
    {
      // Reassigning Text makes the tree view redraw the node with the new font's width. Marking
      // also expands every ancestor and scrolls the node into view.
      node.NodeFont = mark ? _markFont : _normFont;
      node.Text = node.Text;
      if (mark)
      {
        TreeNode pt = node;
        while ((pt = pt.Parent) != null)
        {
          pt.Expand();
        }
        node.EnsureVisible();
      }
    }

    private void OnMarkBindings()
    {
      if (_findBindingList.Count == 0) return;
      Cursor c = Cursor.Current;
      Cursor = Cursors.WaitCursor;

      tvBnd.BeginUpdate();
      // Collapses everything first, so only the paths leading to hits end up open; the previous
      // cursor is restored afterwards.
      tvBnd.CollapseAll();
      for (int i = 0; i < _findBindingList.Count; i++)
      {
        TreeNode tn = _findBindingList[i];
        MarkNode(tn, true);
      }
      tvBnd.EndUpdate();

      Cursor = c;
    }

    private void OnCancelSearch(object sender, EventArgs e)
    {
      // Restores the normal font on every hit, then empties the list and disables the button.
      // OnSearchBinding also calls this before marking new hits.
      Cursor c = Cursor.Current;
      Cursor = Cursors.WaitCursor;

      tvBnd.BeginUpdate();
      for (int i = 0; i < _findBindingList.Count; i++)
      {
        TreeNode tn = _findBindingList[i];
        MarkNode(tn, false);
      }
      tvBnd.EndUpdate();

      Cursor = c;

      _findBindingList.Clear();
      btnCancelSearch.Enabled = false;
    }

    #endregion
    #region preViewBig

    private void btPreViewBig_checkedChanged(object sender, EventArgs e)
    {
      // Shows or hides the big preview as the toggle changes, placing the window after Show.
      if (sender != btnPreViewBig) return;
      if (btnPreViewBig.Checked)
      {
        preViewBig.Show();
        setPreviewBigLocation();
      }
      else preViewBig.Hide();
    }

    private void initPreViewBig()
    {
      // The window is owned by this form, so it stays above it. Setting the maximum and minimum
      // size to the computed size locks it to the 600×600 image.
      preViewBig = new ViewIMGForm(Resources.PreviewString);
      preViewBig.Closing += new CancelEventHandler(preViewBig_closing);
      preViewBig.Owner = this;
      setPreviewBigLocation();
      preViewBig.ImgWidth = BigPreviewWidth;
      preViewBig.ImgHeight = BigPreviewHeight;
      preViewBig.ResetSize();
      preViewBig.MaximumSize = preViewBig.MinimumSize = preViewBig.Size;
    }

    private void preViewBig_closing(object sender, CancelEventArgs e)
    {
      // Unchecking the toggle keeps its state in step when the user closes the big window.
      btnPreViewBig.Checked = false;
    }

    static private int BigPreviewWidth = 600;
    static private int BigPreviewHeight = 600;

    public void setPreviewBigLocation()
    {
      if (preViewBig != null)
      {
        // Puts the big window's left edge at the form's right side, minus one border width, with
        // the same top. If the client area starts at screen x 108, Width is 500 and the border
        // width is 1, X becomes 607.
        Point pp = this.PointToScreen(new Point(Width, Height));
        Size sSide = SystemInformation.BorderSize;
        pp.X -= sSide.Width;
        pp.Y = Location.Y;
        preViewBig.Location = pp;
      }
    }

    protected override void OnVisibleChanged(EventArgs e)
    {
      base.OnVisibleChanged(e);
      // Shows the big preview together with the form when the toggle is checked, and hides it
      // whenever the form is hidden.
      if (this.Visible)
      {
        if (btnPreViewBig.Checked)
        {
          preViewBig.Show();
          setPreviewBigLocation();
        }
      }
      else if (preViewBig.Visible) preViewBig.Hide();
    }

    private void OnFormMove(object sender, EventArgs e)
    {
      // Keeps the big preview attached to the form while it is dragged.
      setPreviewBigLocation();
    }

    #endregion

  }

}

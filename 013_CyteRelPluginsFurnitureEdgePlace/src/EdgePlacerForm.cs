/*
 * Lets the user choose an edge type, an edge material and a rotation for the edges currently
 * selected on the boards held by an EdgePlacerData, then applies them. Construction reads the edge
 * database into the tree, and setControlState inspects the selected edges to preset the tree
 * selection, the rotate checkbox and the material control. Selecting a tree node stores m_curType
 * and refreshes the preview, parameter list and buttons, while a material change stores
 * m_selMaterial and m_matType. OK translates these through getMaterialType and getRotateType and
 * passes them to updateBoards. The edit button either returns a free-board edge to the caller with
 * InsertState 6 or edits a group's parameters in a separate form and rebuilds the tree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using fo;
using fo.Edges;
using CyteRel.bCAD4;
using drarebex.util;

namespace CyteRel.Plugins.Furniture.EdgePlacer
{
  public partial class EdgePlacerForm : Form
	{
    /// <summary>
    /// Registered with SelectMatCtrl in init, before the material bank data is set.
    /// </summary>
    private static string STR_APP_NAME = "EdgePlacer";
    private static string STR_NO_FAV_BANK = foStrings.IDS_ABSENT_MATERIAL;
    #region Data

    /// <summary>
    /// Supplies the boards, material tree, favourites and edge database, and receives the result
    /// through updateBoards and saveData.
    /// </summary>
    private EdgePlacerData m_pd;
    /// <summary>
    /// Stays null when m_pd.EdgeData is null; initEdgeTree then adds no nodes and setSelectedNode
    /// does nothing.
    /// </summary>
    private RootEdge m_rootEdge;
    /// <summary>
    /// Refreshed by setControlState; when false, the tree and all edge-type controls are disabled.
    /// </summary>
    private bool m_geomPartEn = false;
    /// <summary>
    /// Null when the keep node is selected or nothing is selected yet; getRotateType then returns
    /// EDGE_ROTATE_ORIG.
    /// </summary>
    private IEdge m_curType;

    private fo.material.ListMat m_favList = null;
    private fo.material.MatTreeNode m_tree = null;
    private fo.Material m_selMaterial = null;

    /// <summary>
    /// Also -1 when the keep-current entry is chosen; getMaterialType turns these values into the
    /// code sent to updateBoards.
    /// </summary>
    private int m_matType = -1; // 0 - Közönséges, 1 - Elülsõ, 2 - Hátsó

    /// <summary>
    /// Makes OnActivate apply its expand-and-select step only once.
    /// </summary>
    private bool _firstActivate = true;

    /// <summary>
    /// Synthetic node placed at index 0 of the tree with no edge object; selecting it still enables
    /// OK.
    /// </summary>
    private TreeNodeEdge m_keepEdge;
    /// <summary>
    /// Limits the selection and expansion done in setControlState to its first call.
    /// </summary>
    private bool _firstTime = true;
    /// <summary>
    /// Node that matches the current edge selection, chosen in setControlState and selected again
    /// on first activation.
    /// </summary>
    private TreeNodeEdge _firstTimeSelNode = null;

    /// <summary>
    /// Result code for the caller: -1 after OK applied the edges, 6 when a free-board edge was
    /// chosen for editing.
    /// </summary>
    public int InsertState;

    private System.Windows.Forms.ToolTip toolTip;
    internal System.Windows.Forms.CheckBox chkShortNames;
    private Button btnRedo;
    private Button btnUndo;
    private int _undoSteps;
    private int _redoSteps;
    /// <summary>
    /// Editor context, wrapped in a bCAD4.Editor for each undo and redo.
    /// </summary>
    private bCADEditor _ctxt;
    /// <summary>
    /// Set only in butEdit_click, when the edited group is an EdgeFreeBoard.
    /// </summary>
    public EdgeFreeBoard _editEdge = null;
    #endregion

    #region ctor, Dispose, View properties

    /// <summary>
    /// Initializes a new instance of the <see cref="EdgePlacerForm"/> class.
    /// </summary>
    /// <param name="pd">The pd.</param>
    public EdgePlacerForm(EdgePlacerData pd, bCADEditor ctxt)
    {
      // Controls must exist before init, which fills and queries them.
      InitializeComponent();
      m_pd = pd;
      init();
      _ctxt = ctxt;
      selEdgeMat.setContext(ctxt);
    }

    /// <summary>
    /// Setting the value also enables the undo button only while steps remain.
    /// </summary>
    public int UndoSteps
    {
      get { return _undoSteps; }

      set
      {
        _undoSteps = value;
        btnUndo.Enabled = _undoSteps > 0;
      }
    }

    /// <summary>
    /// Same pattern as UndoSteps, for the redo button.
    /// </summary>
    public int RedoSteps
    {
      get
      {
        return _redoSteps;
      }

      set
      {
        _redoSteps = value;
        btnRedo.Enabled = _redoSteps > 0;
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Sets the language.
    /// </summary>
    private void setLanguage()
    {
      Text = foStrings.IDS_CH_EDGES_CAPTION;
      selEdgeMat.FormCaption = foStrings.IDS_EDGEMAT;
    }
    #endregion

    #region Control callback functions

    /// <summary>
    /// Initializes the edge tree.
    /// </summary>
    private void initEdgeTree()
    {
      // A fresh database replaces m_pd.EdgeData only when read succeeds; otherwise the previous
      // data, possibly null, is kept.
      RootEdge re = new RootEdge();
      re.init();
      if (re.read())
        m_pd.EdgeData = re;

      m_rootEdge = m_pd.EdgeData;
      if (m_rootEdge == null) return;

      // The keep node goes first, so the edge root ends up at index 1, which the expand and
      // path-search code relies on.
      m_keepEdge = new TreeNodeEdge(foStrings.ID_KEEP_EDGE);
      m_keepEdge.EdgeObject = null;
      tVEdgeType.Nodes.Add(m_keepEdge);

      TreeNodeEdge edges = m_rootEdge.getRootEdgeTree(true, 1);
      tVEdgeType.Nodes.Add(edges);
    }

    /// <summary>
    /// Expands every ancestor so the node is visible; assigning SelectedNode fires AfterSelect.
    /// </summary>
    private void setSelectedNode(TreeNode node)
    {
      if (m_rootEdge == null) return;
      TreeNode temp = node;
      // The loop starts at the parent, so the node itself is not expanded.
      while ((temp = temp.Parent) != null)
      {
        temp.Expand();
      }
      tVEdgeType.SelectedNode = node;
    }

    /// <summary>
    /// Gets all selected edges.
    /// </summary>
    /// <returns>The edges of the all selected boards.</returns>
    private List<BoardEdge> getAllSelectedEdges()
    {
      // Pairs each selected edge with its board in board order; two boards with 2 and 1 selected
      // edges give 3 entries.
      var edges = new List<BoardEdge>();
      var boards = m_pd.AllBoards;
      var list = boards.AllBoards;
      for (int i = 0; i < list.Count; i ++)
      {
        var bo = list[i];
        var edgesOfBo = bo.getSelectedBoardEdges();
        foreach (var eg in edgesOfBo)
        {
          var be = new BoardEdge(eg, bo);
          edges.Add(be);
        }
      }

      return edges;
    }

    /// <summary>
    /// Determines whether [is all material equals] [the specified edges].
    /// </summary>
    /// <param name="edges">The edges.</param>
    /// <returns>
    /// 	<c>true</c> if [is all material equals] [the specified edges]; otherwise, <c>false</c>.
    /// </returns>
    private bool isAllMaterialEquals(List<BoardEdge> edges)
    {
      // Compares each edge with the first one; an empty or single-item list counts as equal, and
      // both the material and material_type must match.
      for (int i = 1; i < edges.Count; i ++)
      {
        if (!FurUtil.compareMaterial(edges[0]._edge._material, edges[i]._edge._material)
          || edges[0]._edge.material_type != edges[i]._edge.material_type)
          return false;
      }

      return true;
    }

    /// <summary>
    /// Determines whether [is all rotate value equals] [the specified edges].
    /// </summary>
    /// <param name="edges">The edges.</param>
    /// <returns>
    /// 	<c>true</c> if [is all rotate value equals] [the specified edges]; otherwise, <c>false</c>.
    /// </returns>
    private bool isAllRotateValueEquals(List<BoardEdge> edges)
    {
      // An empty or single-item list counts as equal.
      for (int i = 1; i < edges.Count; i++)
      {
        if (edges[0]._edge.rotate != edges[i]._edge.rotate)
          return false;
      }
      return true;
    }

    /// <summary>
    /// Determines whether [is all edge const data equals] [the specified edges].
    /// </summary>
    /// <param name="edges">The edges.</param>
    /// <returns>
    /// 	<c>true</c> if [is all edge const data equals] [the specified edges]; otherwise, <c>false</c>.
    /// </returns>
    private bool isAllEdgeConstDataEquals(List<BoardEdge> edges)
    {
      // Same first-against-rest check, using the edge's own data comparison.
      for (int i = 1; i < edges.Count; i++)
      {
        if (!edges[0]._edge.equalsByEdgeConstData(edges[i]._edge))
          return false;
      }
      return true;
    }

    /// <summary>
    /// Sets the control state.
    /// </summary>
    private void setControlState()
    {
      m_geomPartEn = m_pd.isHaveEdgeGeomPart();
      var edges = getAllSelectedEdges();
      // With no geometry part or an empty tree, _firstTimeSelNode stays null, so nothing is
      // selected later.
      if (!m_geomPartEn || tVEdgeType.Nodes.Count == 0)
      {
        tVEdgeType.Enabled = false;
        butEdit.Enabled = false;
        chBoxRotate.Enabled = false;
        picBoxPreview.Enabled = false;
        lVParam.Enabled = false;
      }
      else
      {
        // An empty edge list also passes this check, gets no group, and falls back to node 0.
        if (isAllEdgeConstDataEquals(edges))
        {     // all selected edges are only one edge data
          IEdge edgeGrp = null;
          if (edges.Count > 0)
            edgeGrp = FurUtil.findEdgeGroup(m_rootEdge, edges[0]._edge);
          // For a group, the node of the exact edge is preferred, with the group node as fallback;
          // AttachedObj must hold the matching TreeNodeEdge.
          if (edgeGrp == null)
            _firstTimeSelNode = (TreeNodeEdge)tVEdgeType.Nodes[0];
          else if (edgeGrp.GroupEdge)
          {
            IEdge edge = FurUtil.findEdge(edgeGrp, edges[0]._edge);
            if (edge != null)
              _firstTimeSelNode = (TreeNodeEdge)edge.AttachedObj;
            else
              _firstTimeSelNode = (TreeNodeEdge)edgeGrp.AttachedObj;
          }
          else
            _firstTimeSelNode = (TreeNodeEdge)edgeGrp.AttachedObj;
        }
        else
          _firstTimeSelNode = (TreeNodeEdge)tVEdgeType.Nodes[0];
      }

      // Three-state only when several edges disagree; rotate values true, false, true give
      // Indeterminate, which getRotateType maps to EDGE_ROTATE_ORIG.
      chBoxRotate.ThreeState = (edges.Count > 1) && !isAllRotateValueEquals(edges);
      if (edges.Count == 0)
        chBoxRotate.Checked = false;
      else if (edges.Count == 1 || isAllRotateValueEquals(edges))
        chBoxRotate.Checked = edges[0]._edge.rotate;
      else
        chBoxRotate.CheckState = CheckState.Indeterminate;

      // Face and back are judged against the first board only: a material identical to its face
      // material, or no material with material_type 1, counts as face.
      if (edges.Count > 0 && isAllMaterialEquals(edges))
      {
        var bo = edges[0]._board.m_board;
        var egde = edges[0]._edge;
        var mat = egde._material;
        bool isFace = (mat != null && mat == bo.FaceMaterial)
          || (mat == null && egde.material_type == 1);
        bool isBack = (mat != null && mat == bo.BackMaterial) 
          || (mat == null && egde.material_type == 2);
        selEdgeMat.setMaterial((FurObjectMat)mat, isFace, isBack);
      }
      else
      {
        selEdgeMat.setCurrentMaterialSelected();
      }

      // Expand first edge type
      if (_firstTime && _firstTimeSelNode != null)
      {
        setSelectedNode(_firstTimeSelNode);
        // Index 1 is the edge root below the keep node; it is expanded and the chosen node is
        // scrolled into view.
        if (tVEdgeType.Nodes.Count > 1 && tVEdgeType.Nodes[0] != null)
        {
          tVEdgeType.Nodes[1].Expand();
          _firstTimeSelNode.EnsureVisible();
        }
      }
        
      _firstTime = false;
    }

    /// <summary>
    /// Inits this instance.
    /// </summary>
    private void init()
    {
      // Captions are set before the controls are filled.
      setLanguage();
      m_curType = null;

      m_matType = -1;
      m_tree = m_pd.MaterialTree;
      m_favList = m_pd.FavouriteList;
      // Registry name and bank data are static SelectMatCtrl settings, set before the tree and
      // control state are built.
      fo.ui.SelectMatCtrl.setApplicationNameForRegistry(STR_APP_NAME);
      fo.ui.SelectMatCtrl.setMaterialBankData(m_tree, m_favList);
      fo.util.Utils.setPreviewDataForSelMatCtrl(FurnitureObject.PATH);

      // initEdgeTree must run first, since setControlState reads m_rootEdge and the tree nodes.
      initEdgeTree();
      setControlState();

      // Restore form size
      this.Width = EdgePlacerSettings.Default.Width;
      // The size stored by saveSize and OnClosing is restored here.
      this.Height = EdgePlacerSettings.Default.Height;
      // Setting Checked fires ShortNames, which applies the value to selEdgeMat and saves it
      // again.
      chkShortNames.Checked = EdgePlacerSettings.Default.ShortNames;
    }
    #endregion

    #region Data manipulation

    /// <summary>
    /// Sets the edge table param.
    /// </summary>
    /// <param name="edgeType">Type of the edge.</param>
    private void setEdgeTableParam(IEdge edgeType)
    {
      // One row per parameter name with " =" appended; values go into a second column, rounded
      // with one decimal argument, only for non-group edges.
      lVParam.BeginUpdate();
      lVParam.Items.Clear();

      if (edgeType != null && edgeType.ParametersCount > 0)
      {
        // Table header
        string[] headerLabels = edgeType.ParametersName();
        for (int i = 0; i < headerLabels.Length; i ++)
          lVParam.Items.Add(headerLabels[i] + " =");

        if (!edgeType.GroupEdge)
        {
          // Param values
          double[] par = edgeType.getParameters();
          for (int i = 0; i < par.Length; i ++)
            lVParam.Items[i].SubItems.Add(drarebex.util.Round.round(par[i], 1));
        }
      }

      lVParam.EndUpdate();
    }

    /// <summary>
    /// Gets the type of the material.
    /// </summary>
    /// <returns>The type of the material.</returns>
    private int getMaterialType()
    {
      // Maps back 2 to 3, face 1 to 2, a listed material 0 to 1, and keep-current -1 to 4;
      // choosing a back material thus sends 3 to updateBoards.
      if (m_matType == 2)
        return 3;
      if (m_matType == 1)
        return 2;
      if (m_matType == 0)
        return 1;

      return 4;
    }

    /// <summary>
    /// Gets the type of the rotate.
    /// </summary>
    /// <returns>The type of the rotate.</returns>
    private int getRotateType()
    {
      // With the keep node selected, the checkbox is ignored; an Indeterminate state also gives
      // EDGE_ROTATE_ORIG.
      if (m_curType == null)
        return RotateType.EDGE_ROTATE_ORIG;

      CheckState chkState = chBoxRotate.CheckState;
      if (chkState == CheckState.Checked)
        return RotateType.EDGE_ROTATE_YES;
      else if (chkState == CheckState.Unchecked)
        return RotateType.EDGE_ROTATE_NO;
      return RotateType.EDGE_ROTATE_ORIG;
    }
    #endregion

    #region Events

    private void tVEdgeType_afterSelect(Object source, System.Windows.Forms.TreeViewEventArgs e)
    {
      // Every tree node is cast to TreeNodeEdge.
      TreeNodeEdge selNode = (TreeNodeEdge)e.Node;
      m_curType = selNode.EdgeObject;

      // The keep node shows the database's root picture.
      if (m_curType == null)
        picBoxPreview.Image = m_rootEdge.EdgePicture;
      else
        picBoxPreview.Image = m_curType.EdgePicture;

      // Rotate and OK need a concrete, non-group edge, except that OK is also allowed for the keep
      // node.
      chBoxRotate.Enabled = (m_curType != null && !m_curType.GroupEdge);
      butOK.Enabled = (m_curType != null && !m_curType.GroupEdge) || (selNode == m_keepEdge);
      butEdit.Enabled = (m_curType != null) && m_curType.Editable;
      setEdgeTableParam(m_curType);
    }

    /// <summary>
    /// Closes the edit session that butEdit_click leaves open when it returns a free-board edge.
    /// </summary>
    public void OnEndEditEdge()
    {
      // End edit tree data
      m_rootEdge.endEditBase();

      // Reinit edge tree
      tVEdgeType.BeginUpdate();
      // Clearing is needed because initEdgeTree appends to the existing nodes.
      tVEdgeType.Nodes.Clear();
      initEdgeTree();
      tVEdgeType.EndUpdate();
    }

    private void SetNodesToolTips(System.Windows.Forms.TreeNode treeNode)
    {
      // Recursive, so every descendant gets its own text as its tooltip.
      treeNode.ToolTipText = treeNode.Text;
      foreach (System.Windows.Forms.TreeNode child in treeNode.Nodes)
        SetNodesToolTips(child);
    }

    /// <summary>
    /// Unlike initEdgeTree, no keep node is added, so the edge root sits at index 0 here.
    /// </summary>
    public virtual void updateEdgeData()
    {
      tVEdgeType.BeginUpdate();
      tVEdgeType.Nodes.Clear();
      if (m_rootEdge != null)
        tVEdgeType.Nodes.Add(m_rootEdge.getRootEdgeTree(true, 1));

      TreeNodeCollection nodes = tVEdgeType.Nodes;
      foreach (TreeNode node in nodes)
      {
        SetNodesToolTips(node);
      }
      
      if (nodes.Count > 0)
      {
        TreeNode tn = nodes[0];
        tn.Expand();            // Expand root
      }
      tVEdgeType.EndUpdate();
    }

    /// <summary>
    /// Butedits the click.
    /// </summary>
    /// <param name="source">The source.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void butEdit_click(Object source, EventArgs e)
    {
      // Records the texts on the path from the selected node up to the top, reversed so ns[0] is
      // the top node, for reselecting after the rebuild.
      TreeNodeEdge edgeNode = (TreeNodeEdge)tVEdgeType.SelectedNode;
      if (edgeNode == null) return ;      // Exit function
      List<string> ns = new List<string>();
      TreeNodeEdge pn = edgeNode;
      do
      {
        ns.Add(pn.Text);
        pn = pn.Parent as TreeNodeEdge;
      }
      while (pn != null);

      ns.Reverse();

      IEdge edge = edgeNode.EdgeObject;

      // Editing works on groups, so for a leaf the parent group is used instead.
      if (!edge.GroupEdge)
      { // Selected node is a IEdge
        edgeNode = (TreeNodeEdge)edgeNode.Parent;
        edge = edgeNode.EdgeObject;
      }

      // Locking the base can fail; the user is warned and nothing is changed.
      bool bl = m_rootEdge.startEditBase();
      if (bl == false)
      {
        MessageBox.Show(this,
          foStrings.ERROR_LOCK_BASE, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }

      // Free-board edges are not edited here; the form closes with InsertState 6 and the base
      // stays in edit mode.
      if (edge is EdgeFreeBoard)
      {
        _editEdge = (EdgeFreeBoard)edge;
        InsertState = 6;
        DialogResult = DialogResult.OK;
        Close();
        return;
      }

      // Setup edit param process
      string[] names = new string[edge.ParametersCount + 1];
      string[] parNames = edge.ParametersName();
      int i;
      for (i = 0; i < parNames.Length; i ++)
        names[i] = parNames[i];

      names[parNames.Length] = foStrings.ID_NAMESTRING;

      // Show ...
      CyteRel.Plugins.Furniture.Boards.EditEdgeParamForm form = new CyteRel.Plugins.Furniture.Boards.EditEdgeParamForm();
      form.setEdgeParamName(names, edge.ParametersType());
      form.setEdgeParam(edge, edge.AllEdges);
      form.setHeader(edgeNode.Text);
      if (form.ShowDialog(ParentForm) == DialogResult.OK)
      {
        IEdge[] modEdges = form.BoardEdges;

        // The edited edges replace the group's content, then the session ends and the tree is
        // rebuilt from the database.
        edge.setEdges(modEdges);

        m_rootEdge.endEditBase();
        tVEdgeType.BeginUpdate();
        tVEdgeType.Nodes.Clear();
        initEdgeTree(); 
        if (tVEdgeType.Nodes.Count > 1 && tVEdgeType.Nodes[0] != null)
          tVEdgeType.Nodes[1].Expand();

        // Walks down from the edge root's first child, matching ns[1], ns[2] and so on by text: a
        // match is expanded and descended into, otherwise the next sibling is tried.
        TreeNodeEdge node = (TreeNodeEdge)tVEdgeType.Nodes[1];
        node = (TreeNodeEdge)node.FirstNode;
        TreeNodeEdge ne = node;
        // Starts at 1 because ns[0] is the edge root's own text.
        int i1 = 1;
        do
        {
          if (node.Text == ns[i1])
          {
            node.Expand();
            ne = node;
            node = (TreeNodeEdge)node.FirstNode;
            i1++;
          }
          else
            node = (TreeNodeEdge)node.NextNode;
        }
        while (i1 != ns.Count && node != null);

        // The deepest matched node is selected only when it holds a concrete edge.
        if (ne != null)
        {
          edge = ne.EdgeObject;
          if (!edge.GroupEdge)
            tVEdgeType.SelectedNode = ne;
        }

        tVEdgeType.EndUpdate();
      }
      else
        m_rootEdge.cancelEditBase();
    }

    private void saveSize()
    {
      EdgePlacerSettings.Default.Width = Width;
      EdgePlacerSettings.Default.Height = Height;
      EdgePlacerSettings.Default.Save();
    }

    private void butOK_click(object source, EventArgs e)
    {
      // A click that arrives while the button is disabled applies nothing.
      if (!butOK.Enabled) return;

      saveSize();

      Cursor = Cursors.WaitCursor;
      // Boards returned by updateBoards are listed afterwards under the edge error label.
      BoardStorage bs = m_pd.updateBoards(m_curType, m_selMaterial, getMaterialType(), getRotateType());
      // The fields are changed directly, so the button states are not refreshed; the form closes
      // right after.
      _undoSteps++;
      _redoSteps = 0;
      bCAD.fixState(0);
      Cursor = Cursors.Default;
      if (bs.Count > 0)
      {
        BoardListForm form = new BoardListForm(bs);
        form.Text = Text;
        form.setLabelsText(foStrings.IDS_ERR_EDGE, null);
        form.ShowDialog();
      }

      // -1 tells the caller that edges were applied.
      InsertState = -1;
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void butCancel_click(Object source, EventArgs e)
    {
      saveSize();
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    /// <summary>
    /// Checks each distinct board of the selected edges against the new material's _b value; on No
    /// the earlier material and type are kept.
    /// </summary>
    private void selEdgeMat_matChangeEvent(Object source, EventArgs e)
    {
      fo.Material mat = selEdgeMat.getMaterial();

      var edges = getAllSelectedEdges();
      var boards = new List<fo.BoardObject>();
      for(int i = 0; i < edges.Count; i ++)
      {
        var brd = edges[i]._board.m_board;      // Board of this edge
        // A board with several selected edges is checked only once.
        if (!boards.Contains(brd))
          boards.Add(brd);        // Only unique boards
      }

      for (int i = 0; i < boards.Count; i ++)
      {
        fo.BoardObject obj = boards[i];
        double thick = obj.Thickness;
        if (mat != null)
        {
          fo.material.MaterialProp prop = (mat as FurObjectMat).m_matProp;
          // Board thickness 18 with _b 16 triggers the question; one question is asked per such
          // board.
          if (prop != null && prop._b < thick)
          {
            string s = foStrings.EDGE_MAT_SMALL + "  " + foStrings.MAT_SMALL_CONT;
            if (MessageBox.Show(this, s,
              foStrings.IDS_ERROR, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
              return;
          }
        }
      }

      m_selMaterial = mat;

      // Face is tested before back and keep-current, so it wins if more than one flag is set.
      if (selEdgeMat.FaceSelected)
        m_matType = 1;
      else if (selEdgeMat.BackSelected)
        m_matType = 2;
      else if (selEdgeMat.KeepCurrentSelected)
        m_matType = -1;
      else
        m_matType = 0;
    }
    #endregion

    #region overridden methods

    /// <summary>
    /// Not an override; on its first call it expands the edge root and selects _firstTimeSelNode,
    /// which fires AfterSelect.
    /// </summary>
    protected internal virtual void OnActivate(EventArgs e)
    {
      if (_firstActivate)
      {
        _firstActivate = false;
        if (tVEdgeType.Nodes.Count > 1)
          tVEdgeType.Nodes[1].Expand();
        tVEdgeType.SelectedNode = _firstTimeSelNode;
      }
    }

    /// <summary>
    /// Runs on every close, including Cancel, so the data is saved and the size and short-name
    /// settings are stored.
    /// </summary>
    protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
    {
      // Save settings
      m_pd.saveData();
      EdgePlacerSettings.Default.Width = Width;
      EdgePlacerSettings.Default.Height = Height;
      EdgePlacerSettings.Default.ShortNames = chkShortNames.Checked;
      EdgePlacerSettings.Default.Save();

      base.OnClosing(e);
    }
    #endregion

    /// <summary>
    /// Keeps the material control's name mode and the checkbox icon in step with the checkbox, then
    /// stores the choice.
    /// </summary>
    private void ShortNames(object sender, EventArgs e)
    {
      selEdgeMat.ShortNames = chkShortNames.Checked;
      chkShortNames.Image = chkShortNames.Checked
        ? EdgePlacerResource.layout_x32
        : EdgePlacerResource.layout_content_x32;

      // Save settings
      EdgePlacerSettings.Default.ShortNames = chkShortNames.Checked;
      EdgePlacerSettings.Default.Save();
    }

    /// <summary>
    /// Each call moves one step from the undo count to the redo count; only the disabled button
    /// prevents calls at zero.
    /// </summary>
    private void OnUndo(object sender, EventArgs e)
    {
      // The context must be a bCAD, or this cast throws.
      var editor = new bCAD4.Editor((bCAD)_ctxt);
      editor.onPluginUndo();
      _undoSteps--;
      btnUndo.Enabled = _undoSteps > 0;
      _redoSteps++;
      btnRedo.Enabled = _redoSteps > 0;
    }

    /// <summary>
    /// Mirror of OnUndo, moving one step from redo back to undo.
    /// </summary>
    private void OnRedo(object sender, EventArgs e)
    {
      var editor = new bCAD4.Editor((bCAD)_ctxt);
      editor.onPluginRedo();
      _redoSteps--;
      btnRedo.Enabled = _redoSteps > 0;
      _undoSteps++;
      btnUndo.Enabled = _undoSteps > 0;
    }
  }
}

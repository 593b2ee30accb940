/*
 * Builds a checkbox tree of drawing objects under a model root and its layers, lets the user check
 * nodes by wildcard mask, and marks the checked objects through bCAD. The constructor and
 * GroupCheck call getObjects, which makes root and layer nodes with createParentNode, files each
 * object under its layer with getLayerNode, descends into groups with getGroupObjects and drops
 * empty layers. Select and Deselect walk the tree with selectTreeNode, testing each label with
 * IsMaskMatching, which is built on Token. Apply and OK gather checked IDs with addToMarked and
 * pass them to bCAD.addToMarked, while selecting a node marks its objects at once and selectObj
 * keeps them for later unmarking. The _canCheck and _canCheckAll flags keep tVLabels_beforeCheck
 * from cascading while the code itself changes check states.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using drarebex.sys;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture
{
  public class SelectorByNameDlg : Form
  {
    // fields
    private bCAD m_ctxt;
    /// <summary>
    /// IDs marked for the node last selected in the tree; null until the first selection, and
    /// unmarked before each new selection, on Cancel and on closing.
    /// </summary>
    private int[] selectObj = null;
    private ToolTip toolTip;
    private IContainer components;
    [Obfuscation(Exclude = true)]
    internal TextBox maskEdit;
    [Obfuscation(Exclude = true)]
    internal Label maskStatic;
    [Obfuscation(Exclude = true)]
    internal Button selectButton;
    [Obfuscation(Exclude = true)]
    internal Button deselectButton;
    [Obfuscation(Exclude = true)]
    internal Button cancelButton;
    [Obfuscation(Exclude = true)]
    internal Button okButton;
    [Obfuscation(Exclude = true)]
    internal Button applyButton;
    [Obfuscation(Exclude = true)]
    internal CheckBox chkDisassembleAssemblies;
    [Obfuscation(Exclude = true)]
    internal TreeView tVLabels;
    [Obfuscation(Exclude = true)]
    internal ImageList imageList;

    /// <summary>
    /// False while code unchecks ancestor nodes, so tVLabels_beforeCheck does not push that change
    /// down into each ancestor's subtree.
    /// </summary>
    private bool _canCheck = true;
    /// <summary>
    /// False during a mask Select or Deselect, which sets children itself, so the check handler
    /// stays out of it.
    /// </summary>
    private bool _canCheckAll = true;
    /// <summary>
    /// Label given to a group node whose kind is empty.
    /// </summary>
    private string GroupName = foStrings.ID_GROUP;
    /// <summary>
    /// True until the first activation; OnActivated expands the tree then, and GroupCheck does not
    /// rebuild before it because the constructor builds the tree itself.
    /// </summary>
    private bool _firstTime = true;

    // construction and destruction
    public SelectorByNameDlg(bCAD ctxt)
    {
      InitializeComponent();
      // Must be set before getObjects, which attaches objects with m_ctxt.
      this.m_ctxt = ctxt;

      // Changing Checked here raises GroupCheck, but with _firstTime still true that only updates
      // the icon and tooltip, so the tree is built once, below.
      chkDisassembleAssemblies.Checked = SelectorSettings.Default.DisassembleAssemblies;
      // Called directly because CheckedChanged does not fire when the saved value equals the
      // designer default of true.
      GroupCheckUpdate(chkDisassembleAssemblies.Checked);

      TreeNodeData node = getObjects(true);
      // With no objects or no layer holding any, a bare model root is still added, so
      // tVLabels.Nodes[0] exists for selectTreeNode, Apply and OnActivated.
      if (node == null) {
        node = new TreeNodeData(bCAD.getModelName(false));
        setNodeImage(node, SelectorConst.MODEL_CLOSE_IMAGE);
      }
      tVLabels.Nodes.Add(node);
      // Sets the Select and Deselect buttons' enabled state for the initial mask text.
      OnTextChanged(null, EventArgs.Empty);
    }

    // methods
    //---------------------------------------------------------------------
    private TreeNodeData getObjects(bool visibleOnly)
    {
      int[] objs = bCAD.getAllObjects(visibleOnly);
      if (objs == null || objs.Length == 0) {
        return null;
      }

      //
      // Create TreeViewNode and init with root node,
      // My be it is need to have layers node for it
      //
      TreeNodeData parentNode = createParentNode(visibleOnly);

      // creating a child-node for all types
      TreeNodeData curNode = null;
      OBJECT obj = null;
      bool inserted;

      // Layer count before any object is added; the pruning loop below walks exactly these layer
      // nodes.
      int nodeCount = parentNode.GetNodeCount(false);
      for (int i = 0; i < objs.Length; i++) {
        int id = objs[i];
        try {
          // -1 means getNodeImage found no known category, so the object is left out.
          int image = getNodeImage(id);
          if (image == -1)
            continue;

          int objTypeId = bCAD.getObjectType(id);
          bool isGroup = objTypeId == bCAD.typeGroup;

          // note: BayHole also returns as a group
          string kind = bCAD.getObjectKind(id);
          // The attached object supplies the fallback kind and the layer name.
          obj = OBJECT.attach(m_ctxt, id);

          // When getObjectKind gives nothing for a typed object, the attached object's own kind is
          // used.
          if (string.IsNullOrEmpty(kind) && objTypeId > 0) {
            kind = obj.kind;
          }

          bool hasKind = !string.IsNullOrEmpty(kind);
          inserted = false;

          // Order matters: an object passing the board test becomes a leaf even if its type is
          // group; groups come next; any other object is shown only if it has a kind.
          bool isBoard  = isBordObject(id);
          if (isBoard) {
            curNode = new TreeNodeData(kind);
            setNodeImage(curNode, image);
            inserted = true;
          }
          else if (isGroup) {
            if (string.IsNullOrEmpty(kind))
              kind = GroupName;
            curNode = new TreeNodeData(kind);
            setNodeImage(curNode, image);
            inserted = true;

            // iterating group items
            int[] groupobjs = bCAD.groupObjects(id);
            if (groupobjs != null && groupobjs.Length > 0) {
              getGroupObjects(curNode, groupobjs);
            }
            else {
              // A group with no members gets no node.
              inserted = false;
            }
          }
          else if (hasKind) {
            curNode = new TreeNodeData(kind);
            setNodeImage(curNode, image);
            inserted = true;
          }

          if (inserted) {
            curNode.ObjectID = id;
            curNode.ObjectName = kind;
            // Only a board can reach here with an empty kind, and such a node is never attached.
            if (!string.IsNullOrEmpty(kind)) {
              // Add it to the layer node
              TreeNodeData layerNode = getLayerNode(obj.layer, parentNode);
              if (layerNode != null) {
                layerNode.Nodes.Add(curNode);
              }
            }
          }
        } catch (Exception ex) {
          // A failure skips only this object; the loop goes on with the next ID.
          bCAD.traceMessage(ex.Message);
          bCAD.traceMessage(ex.GetType().FullName);
        }
      }

      inserted = false;
      // Removes layers that got no objects; i-- and nodeCount-- keep the index on the node that
      // moved into the removed slot. E.g. layers A (empty) and B (two objects): A goes at i=0, i
      // returns to 0, B is kept and inserted becomes true.
      for (int i = 0; i < nodeCount; i++) {
        if (parentNode.Nodes[i].GetNodeCount(false) > 0) {
          inserted = true;
        }
        else {
          parentNode.Nodes[i].Remove();
          i--;
          nodeCount--;
        }
      }

      // Null tells callers no layer got any object, so they add a bare model root instead.
      if (!inserted)
        parentNode = null;

      return parentNode;
    }

    //-------------------
    private bool isBordObject(int obj)
    {
      // Only a result of exactly 1 counts as a board.
      int isBoard = bCAD.chkObjectVertices(obj, StdGuids.BoardBasepointsGuid);
      return (isBoard == 1);
    }

    //--------------------
    private bool iteratedObject(int obj)
    {
      // Tells getGroupObjects whether to descend into a nested group: boards and profiles are
      // never opened, and with the disassemble box unchecked neither are objects carrying
      // UserBindingGuid data.
      if (bCAD.chkObjectVertices(obj, StdGuids.BoardBasepointsGuid) == 1 ||
          bCAD.chkObjectVertices(obj, StdGuids.ProfilesAxisGuid) == 1)
        return false;

      if (!chkDisassembleAssemblies.Checked && bCAD.chkObjectData(obj, StdGuids.UserBindingGuid) == 1)
        return false;
      return true;

    }

    //------------------
    private int getNodeImage(int obj)
    {
      // The tests run in this order and the first hit wins, so furniture markers beat the group
      // test and class tests; e.g. a group with board base points gets BOARD_IMAGE, not
      // GROUP_CLOSE_IMAGE.
      if (bCAD.chkObjectVertices(obj, StdGuids.BoardBasepointsGuid) == 1) {
        return SelectorConst.BOARD_IMAGE;
      }


      if (bCAD.chkObjectVertices(obj, StdGuids.ScrewBasepointsGuid) == 1) {
        return SelectorConst.BINDING_IMAGE;
      }


      if(bCAD.chkObjectVertices(obj,StdGuids.FasteningAngleAxisGuid)==1)
        return SelectorConst.BINDING_IMAGE;

      if (bCAD.chkObjectData(obj, StdGuids.UserBindingGuid) == 1) {
        return SelectorConst.BINDING_IMAGE;
      }

      if (bCAD.chkObjectVertices(obj, StdGuids.ProfilesAxisGuid) == 1) {
        return SelectorConst.PROFILE_IMAGE;
      }

      if (bCAD.getObjectType(obj) == bCAD.typeGroup)
        return SelectorConst.GROUP_CLOSE_IMAGE;

      OBJECT o = OBJECT.attach(m_ctxt, obj);
      if (o is XPLINE)
        return SelectorConst.PLINE_IMAGE;

      if (o is ELARC)
        return SelectorConst.ELARC_IMAGE;

      if (o is TEXT2)
        return SelectorConst.TEXT_IMAGE;

      if (o is HATCH)
        return SelectorConst.HATCH_IMAGE;

      if (o is MESH3)
        return SelectorConst.MESH_IMAGE;

      if (o is POINT2)
        return SelectorConst.POINT2_IMAGE;
      // No category matched; both tree builders skip objects with -1.
      return -1;
    }

    //--------------------
    private void getGroupObjects(TreeNodeData node, int[] obj)
    {
      // Adds a group's members directly under node, not under a layer, recursing only where
      // iteratedObject allows; a group it refuses still shows as a node with no children.
      TreeNodeData curNode = null;

      // creating a child-node for all types
      for (int i = 0; i < obj.Length; i++) {
        int id = obj[i];
        bool isBoard = isBordObject(id);
        int image = getNodeImage(id);
        bool inserted;

        if (image == -1)  {
          continue;
        }

        bool isGroup = bCAD.getObjectType(id) == bCAD.typeGroup;

        // note: BayHole also returns as a group
        string kind = bCAD.getObjectKind(id);
        bool hasKind = !string.IsNullOrEmpty(kind);

        inserted = false;
        OBJECT o = OBJECT.attach(m_ctxt, id);
        if (isBoard) {
          curNode = new TreeNodeData(kind);
          setNodeImage(curNode, image);
          // Unlike getObjects, a board here is added even when its kind is empty.
          inserted = true;
        }
        else if (isGroup) {
          curNode = new TreeNodeData(hasKind ? kind : GroupName);
          setNodeImage(curNode, image);
          inserted = true;

          // iterating group items 
          int[] groupobjs = bCAD.groupObjects(id);
          if (groupobjs != null && groupobjs.Length > 0) {
            if (iteratedObject(id)) {
              getGroupObjects(curNode, groupobjs);
            }
            OBJECT objG = OBJECT.attach(m_ctxt, groupobjs[0]);
          }
          else {
            inserted = false;
          }
        }
        else if (hasKind) {
          curNode = new TreeNodeData(kind);
          setNodeImage(curNode, image);
          inserted = true;
        }
        if (inserted) {
          curNode.ObjectID = id;
          curNode.ObjectName = kind;
          node.Nodes.Add(curNode);
        }
      }
    }

    //-------------------------------------------------
    // createParentNode - 
    //
    private TreeNodeData createParentNode(bool onlyVisible)
    {
      //
      // If no root node is in the "Select by name" dialog box, 
      // create it using current drawing name.
      // 
      TreeNodeData curParentNode = new TreeNodeData(bCAD.getModelName(false));
      // The root uses the closed model icon, which the expand and collapse handlers swap.
      setNodeImage(curParentNode, SelectorConst.MODEL_CLOSE_IMAGE);

      //
      // checking for if there are layers, adding them as a child 
      // of the root node.
      //
      string[] layerList = bCAD.getLayers();
      for (int i = 0; i < layerList.Length; i++) {
        // When onlyVisible is true, a layer whose state has bit 1 clear gets no node, so
        // getObjects later drops its objects.
        if (onlyVisible && (bCAD.getLayerState(layerList[i]) & 1) == 0) // 1-is a flag from bCAD api
          continue;
        TreeNodeData childNode = new TreeNodeData(layerList[i]);
        setNodeImage(childNode, SelectorConst.LAYER_IMAGE);
        curParentNode.Nodes.Add(childNode);
      }
      return curParentNode;
    }

    //---------------------
    // try to find layer node
    //
    private TreeNodeData getLayerNode(string layer, TreeNodeData node)
    {
      // Both checks throw rather than return null; getObjects catches the exception for each
      // object.
      if (layer == null || layer.Trim().Length == 0)
        throw (new ApplicationException(
          "layer parameter equals to null " +
          "or layer parameter length equals to 0"));
      
      int nodeCount = 0;
      if ((node == null) || ((nodeCount = node.GetNodeCount(false)) == 0))
        throw (new ApplicationException(
          "node parameter equals to null " +
          "or node parameter child count equals to 0"));

      for (int i = 0; i < nodeCount; i++) {
        TreeNode n = node.Nodes[i];
        // Exact, case-sensitive match of node text to layer name; the first match wins.
        if (n.Text.Equals(layer)) // a layer's node is found
          return (TreeNodeData)n;
      }
      return null;
    }

    //------------------
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // Release the managed resources you added in
        // the constructor.

        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    //------------------
    private void setNodeImage(TreeNode node, int image)
    {
      // The same index for both states keeps the icon fixed on selection, and the expand and
      // collapse handlers read ImageIndex to tell group and model nodes apart.
      node.ImageIndex = image;
      node.SelectedImageIndex = image;
    }

    //------------------
    private void checkedTreeNode(TreeNode node, bool check)
    {
      // Sets check on every descendant, depth first, expanding each node with children; each
      // Checked change raises the tree's BeforeCheck event.
      int count = node.GetNodeCount(false);
      if (count == 0)
        return;
      node.Expand();
      for (int i = 0; i < count; i++) {
        TreeNode n = node.Nodes[i];
        n.Checked = check;
        checkedTreeNode(n, check);
      }
    }

    //------------------
    private void selectTreeNode(TreeNode node, string mask, bool select)
    {
      // A matching node is set with its whole subtree and is not searched further; a non-matching
      // node passes the search to its children. E.g. mask "Shelf*" under root and a layer sets
      // "Shelf 1" and its members and expands that layer and the root.
      if (IsMaskMatching(node.Text, mask)) {

        node.Checked = select;

        checkedTreeNode(node, select);

        // Expands all ancestors so the changed node can be seen.
        for(TreeNode n = node.Parent; n!=null; n = n.Parent)
          n.Expand();

        // uncheck all parent nodes if node is unchecked.
        if (select == false) {
          // Keeps a parent from staying checked above an unchecked node, with _canCheck off so
          // each parent's other children keep their state.
          for(TreeNode n = node.Parent; n!=null; n = n.Parent) {
            _canCheck = false;
            n.Checked = false;
          }
          _canCheck = true;
        }

        node.Checked = select;
        return;
      }

      int nodesCount = node.GetNodeCount(false);
      if (nodesCount == 0)
        return;
      for (int i = 0; i < nodesCount; i++) {
        TreeNode n = node.Nodes[i];
        selectTreeNode(n, mask, select);
      }
    }

    //------------------------------------
    private void selectTreeNode(string mask, bool select)
    {
      // Starts at the single root; BeginUpdate and EndUpdate batch the redraw of many check and
      // expand changes.
      tVLabels.BeginUpdate();

      TreeNode node = tVLabels.Nodes[0];
      selectTreeNode(node, mask, select);

      tVLabels.EndUpdate();
    }

    //------------------------------
    private void addToMarked(TreeNode node, List<int> marked)
    {
      // Collects IDs of checked descendants, each child's subtree before the child itself; the
      // node passed in is not tested, and every descendant must be a TreeNodeData for the cast.
      int nct = node.GetNodeCount(false);
      for (int i = 0; i < nct; i++) {
        TreeNodeData childNode = (TreeNodeData)node.Nodes[i];
        addToMarked(childNode, marked);
        if (childNode.Checked)
          marked.Add(childNode.ObjectID);
      }
    }

    //-------------------------
    // 
    // Event Handles;
    //
    //------------------------
    // cancel - 
    //1
    private void cancelButton_click(object source, EventArgs e)
    {
      // Clears marks from the last tree selection, then all marks, before Cancel sets
      // DialogResult.
      bCAD.objectUnMark(selectObj);
      bCAD.objectUnMarkAll();
      this.Cancel();
    }

    //2
    private void OnApply(object source, System.EventArgs e)
    {
      this.Apply();
    }

    //3
    private void OnOk(object source, System.EventArgs e)
    {
      // Apply runs before DialogResult is set, since setting it on a modal form closes the form.
      this.Apply();
      this.DialogResult = DialogResult.OK;
    }

    //4
    private void Apply()
    {
      List<int> selObjs = new List<int>();

      addToMarked(tVLabels.Nodes[0], selObjs);
      // Passes true for ignoreGroup.
      setObjMarked(selObjs, true);
    }

    //5
    private void setObjMarked(List<int> selObjs, bool ignoreGroup)
    {
      // An empty list makes no call to bCAD.
      if (selObjs.Count == 0) {
        return;
      }

      bCAD.addToMarked(selObjs, ignoreGroup);
    }

    //6
    private void selectButton_click(object source, EventArgs e)
    {
      string mask = maskEdit.Text;
      // A blank mask falls back to "*", which matches the root label and so sets every node.
      if (mask == null || mask.Trim().Length == 0)
        mask = "*";

      // Keeps tVLabels_beforeCheck out while selectTreeNode sets nodes itself, and turns it back
      // on afterwards.
      _canCheckAll = false;
      selectTreeNode(mask, true);
      _canCheckAll = true;
    }

    //7
    private void deselectButton_click(object source, EventArgs e)
    {
      string mask = maskEdit.Text;
      if (mask == null || mask.Trim().Length == 0)
        mask = "*";

      _canCheckAll = false;
      selectTreeNode(mask, false);
      _canCheckAll = true;
    }

    //8
    private bool IsMaskMatching(string str, string mask)
    {
      // methods is used for tree veiw filtering

      if (str == null || mask == null) {
        throw (new ApplicationException("IsMaskMatching: null argument"));
      }

      int strPos = 0;         // Position in the string.
      int maskPos = 0;        // Position in the mask
      int tokenPos;           // Current location in mask.

      // Tokens are a run of '*', a single '?', or a literal run up to the next wildcard.
      Token next = Token.GetToken(mask, maskPos);

      // Literal and '?' tokens must match exactly at strPos; a '*' tries each later place where
      // the next token occurs and recurses on the rest of string and mask.
      while (next.Type != Token.END_OF_STRING) {
        // The token's length steps the mask and, for literal and '?' tokens, the string as well.
        int forwardPos = next.GetString().Length;

        // update mask position by Token value;
        maskPos += forwardPos;

        if (next.Type == Token.ANY_SUBSTRING) { // at '*'
          next = Token.GetToken(mask, maskPos); // new token - next char of mask
          if (next.Type == Token.END_OF_STRING) {
            // nothing follow *
            return true;
          }

          // Try finding a match at the current and all further positions.
          tokenPos = next.FindToken(str, strPos, false);
          while (tokenPos != -1) {

            // Generate substrings
            string tailstr  = str.Substring(tokenPos);
            // tailMask starts at the token after '*', so the recursion matches that token again at
            // tokenPos. E.g. "a*c" on "abcac": 'c' at 2 leaves "cac" against "c", which fails at
            // strPos 1 of 3; 'c' at 4 leaves "c" against "c", which matches.
            string tailMask = mask.Substring(maskPos);

            // the following masks are equal if all left strings are equal
            if (IsMaskMatching(tailstr, tailMask))
              return true;

            tokenPos = next.FindToken(str, tokenPos + 1, false);
          }
          return false;
        }
        else { // at '?' or any other
          // one simbol after ? correspond to simbol in char position
          // and check string position
          tokenPos = next.FindToken(str, strPos, true);
          // -1 means the literal does not start exactly at strPos, or the string ended before a
          // '?'.
          if (tokenPos == -1)
            return false;
          strPos = tokenPos + forwardPos; // update types position
          next = Token.GetToken(mask, maskPos); // next char of mask
        }
      }
      // Without a trailing '*' the whole string must be used up: "ab" fails on "abc" because
      // strPos ends at 2, not 3.
      if (strPos == str.Length)
        return true;
      return false;
    }

    //----------- cancel method to override

    // for when the Form is modal
    internal virtual void Cancel()
    {
      // Also reached from the Cancel button, which the designer already gives DialogResult.Cancel.
      this.DialogResult = DialogResult.Cancel;
    }

    private void tVLabels_beforeCollapse(object source, TreeViewCancelEventArgs e)
    {
      TreeNode node = e.Node;

      // Only group and model nodes have closed and open icon pairs; layer and object icons are
      // left alone.
      if (node.ImageIndex == SelectorConst.GROUP_OPEN_IMAGE) {
        setNodeImage(node, SelectorConst.GROUP_CLOSE_IMAGE);
        return;
      }

      if (node.ImageIndex == SelectorConst.MODEL_OPEN_IMAGE) {
        setNodeImage(node, SelectorConst.MODEL_CLOSE_IMAGE);
      }
    }

    //-----------------------
    private void tVLabels_beforeExpand(object source, TreeViewCancelEventArgs e)
    {
      TreeNode node = e.Node;
      // Mirror of the collapse handler: closed icons become open.
      if (node.ImageIndex == SelectorConst.GROUP_CLOSE_IMAGE) {
        setNodeImage(node, SelectorConst.GROUP_OPEN_IMAGE);
        return;
      }

      if (node.ImageIndex == SelectorConst.MODEL_CLOSE_IMAGE) {
        setNodeImage(node, SelectorConst.MODEL_OPEN_IMAGE);
      }
    }

    //-----------------------
    private void tVLabels_beforeCheck(object source, TreeViewCancelEventArgs e)
    {
      // BeforeCheck fires before the change, so node.Checked is still the old state and !check is
      // the new state pushed to all descendants.
      if (!_canCheck || !_canCheckAll)
        return;

      tVLabels.BeginUpdate();

      TreeNode node = e.Node;
      bool check = node.Checked;
      if (node.GetNodeCount(false) > 0) {
        checkedTreeNode(node, !check);
      }
      // When a checked node is unchecked, every ancestor is unchecked too, with _canCheck off so
      // those changes do not clear their subtrees.
      if (check) {
        node = e.Node.Parent;
        for (; node != null; node = node.Parent) {
          _canCheck = false;
          node.Checked = false;
        }
      }
      _canCheck = true;
      tVLabels.EndUpdate();
    }


    //------------------
    private void tVLabels_afterSelect(object source, TreeViewEventArgs e)
    {
      int[] selOBJS = null;
      int imageIdx = e.Node.ImageIndex;

      // The model root marks all objects from getAllObjects(true); a layer marks its direct
      // children; any other node marks only its own ObjectID, so a group marks the group, not its
      // members one by one.
      if (imageIdx == SelectorConst.MODEL_CLOSE_IMAGE || imageIdx == SelectorConst.MODEL_OPEN_IMAGE) {
        selOBJS = bCAD.getAllObjects(true);
      }
      else if (imageIdx == SelectorConst.LAYER_IMAGE) {
        int cnt = e.Node.GetNodeCount(false);
        selOBJS = new int[cnt];
        // Walks siblings with NextNode from the first child, cnt times.
        TreeNode node = e.Node.Nodes[0];
        for (int i = 0; i < selOBJS.Length; i++) {
          selOBJS[i] = ((TreeNodeData)node).ObjectID;
          node = node.NextNode;
        }
      }
      else {
        selOBJS = new int[] {((TreeNodeData)e.Node).ObjectID};
      }

      // copiing node label to the mask
      TreeNode treeNode = tVLabels.SelectedNode;
      if (treeNode != null) {
        maskEdit.Text = treeNode.Text;
      }

      // Unmarks the previous selection before marking the new one, then keeps the new IDs for the
      // next unmark.
      bCAD.objectUnMark(selectObj);
      bCAD.objectMark(selOBJS);
      this.selectObj = selOBJS;
    }

    //------------------
    protected override void OnActivated(EventArgs e)
    {
      base.OnActivated(e);
      // Runs once: expands the whole tree, then each layer again; clearing _firstTime also lets
      // GroupCheck rebuild the tree from now on.
      if (_firstTime) {
        _firstTime = false;
        tVLabels.ExpandAll();

        TreeNode root = tVLabels.Nodes[0];
        for (int i = 0; i < root.GetNodeCount(false); i++) {
          root.Nodes[i].Expand();
        }
      }
    }

    //------------------
    protected override void OnClosing(CancelEventArgs e)
    {
      // Unmarks the last tree selection and saves the disassemble option so the next dialog opens
      // with it.
      bCAD.objectUnMark(selectObj);
      SelectorSettings.Default.DisassembleAssemblies = chkDisassembleAssemblies.Checked;
      SelectorSettings.Default.Save();
      base.OnClosing(e);
    }

    //------------------
    private void maskEdit_enter(object source, EventArgs e)
    {
      maskEdit.SelectAll();
    }

    //-----------------
    private void GroupCheckUpdate(bool check)
    {
      // The ungroup icon shows when checked, the group icon when unchecked.
      chkDisassembleAssemblies.Image = check ? Resource.Ungroup_x32 : Resource.Group_x32;
      string tt = check ? Strings.Disassemble : Strings.NotDisassemble;
      toolTip.SetToolTip(chkDisassembleAssemblies, tt);
    }

    //--------------------
    private void GroupCheck(object sender, EventArgs e)
    {
      bool check = chkDisassembleAssemblies.Checked;
      GroupCheckUpdate(check);
      // The rebuild is what applies the new state, since iteratedObject reads the box while
      // getGroupObjects runs; all check states in the tree are lost with it.
      if (!_firstTime) {
        TreeNodeData node = getObjects(true);
        if (node == null) {
          node = new TreeNodeData(bCAD.getModelName(false));
          setNodeImage(node, SelectorConst.MODEL_CLOSE_IMAGE);
        }
        tVLabels.BeginUpdate();
        tVLabels.Nodes.Clear();
        tVLabels.Nodes.Add(node);
        tVLabels.ExpandAll();
        TreeNode root = tVLabels.Nodes[0];
        root.EnsureVisible();
        tVLabels.EndUpdate();
      }
    }

    // set button availibity
    //-------------------
    private void OnTextChanged(object sender, EventArgs e)
    {
      // A whitespace-only mask counts as empty, so both buttons are enabled only when the mask has
      // a non-blank character.
      string mask = maskEdit.Text;
      if (!string.IsNullOrEmpty(mask)) {
        mask = mask.Trim();
      }

      bool enabled = !string.IsNullOrEmpty(mask);

      selectButton.Enabled = enabled;
      deselectButton.Enabled = enabled;
    }

    //---------------------
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectorByNameDlg));
      this.maskEdit = new System.Windows.Forms.TextBox();
      this.maskStatic = new System.Windows.Forms.Label();
      this.applyButton = new System.Windows.Forms.Button();
      this.tVLabels = new System.Windows.Forms.TreeView();
      this.imageList = new System.Windows.Forms.ImageList(this.components);
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.okButton = new System.Windows.Forms.Button();
      this.cancelButton = new System.Windows.Forms.Button();
      this.selectButton = new System.Windows.Forms.Button();
      this.deselectButton = new System.Windows.Forms.Button();
      this.chkDisassembleAssemblies = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // maskEdit
      // 
      this.maskEdit.AcceptsReturn = true;
      this.maskEdit.AccessibleDescription = null;
      this.maskEdit.AccessibleName = null;
      resources.ApplyResources(this.maskEdit, "maskEdit");
      this.maskEdit.BackgroundImage = null;
      this.maskEdit.Font = null;
      this.maskEdit.Name = "maskEdit";
      this.toolTip.SetToolTip(this.maskEdit, resources.GetString("maskEdit.ToolTip"));
      this.maskEdit.TextChanged += new System.EventHandler(this.OnTextChanged);
      this.maskEdit.Enter += new System.EventHandler(this.maskEdit_enter);
      // 
      // maskStatic
      // 
      this.maskStatic.AccessibleDescription = null;
      this.maskStatic.AccessibleName = null;
      resources.ApplyResources(this.maskStatic, "maskStatic");
      this.maskStatic.Font = null;
      this.maskStatic.Name = "maskStatic";
      this.toolTip.SetToolTip(this.maskStatic, resources.GetString("maskStatic.ToolTip"));
      // 
      // applyButton
      // 
      this.applyButton.AccessibleDescription = null;
      this.applyButton.AccessibleName = null;
      resources.ApplyResources(this.applyButton, "applyButton");
      this.applyButton.BackgroundImage = null;
      this.applyButton.Font = null;
      this.applyButton.Image = global::CyteRel.Plugins.Furniture.Resource.Refresh_x32;
      this.applyButton.Name = "applyButton";
      this.toolTip.SetToolTip(this.applyButton, resources.GetString("applyButton.ToolTip"));
      this.applyButton.Click += new System.EventHandler(this.OnApply);
      // 
      // tVLabels
      // 
      this.tVLabels.AccessibleDescription = null;
      this.tVLabels.AccessibleName = null;
      resources.ApplyResources(this.tVLabels, "tVLabels");
      this.tVLabels.BackgroundImage = null;
      this.tVLabels.CheckBoxes = true;
      this.tVLabels.Font = null;
      this.tVLabels.HideSelection = false;
      this.tVLabels.ImageList = this.imageList;
      this.tVLabels.Name = "tVLabels";
      this.toolTip.SetToolTip(this.tVLabels, resources.GetString("tVLabels.ToolTip"));
      this.tVLabels.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tVLabels_beforeExpand);
      this.tVLabels.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tVLabels_beforeCollapse);
      this.tVLabels.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tVLabels_afterSelect);
      this.tVLabels.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.tVLabels_beforeCheck);
      // 
      // imageList
      // 
      this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
      this.imageList.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList.Images.SetKeyName(0, "RootCollapse.png");
      this.imageList.Images.SetKeyName(1, "RootExpand.png");
      this.imageList.Images.SetKeyName(2, "Layer.png");
      this.imageList.Images.SetKeyName(3, "Collapse.png");
      this.imageList.Images.SetKeyName(4, "Expande.png");
      this.imageList.Images.SetKeyName(5, "ElArc.png");
      this.imageList.Images.SetKeyName(6, "Hatch.bmp");
      this.imageList.Images.SetKeyName(7, "Mesh.bmp");
      this.imageList.Images.SetKeyName(8, "PLine.png");
      this.imageList.Images.SetKeyName(9, "Text.png");
      this.imageList.Images.SetKeyName(10, "point.png");
      this.imageList.Images.SetKeyName(11, "simpleBoard.png");
      this.imageList.Images.SetKeyName(12, "Screw.png");
      this.imageList.Images.SetKeyName(13, "Profile.png");
      // 
      // okButton
      // 
      this.okButton.AccessibleDescription = null;
      this.okButton.AccessibleName = null;
      resources.ApplyResources(this.okButton, "okButton");
      this.okButton.BackgroundImage = null;
      this.okButton.Font = null;
      this.okButton.Image = global::CyteRel.Plugins.Furniture.Resource.Check_32x32;
      this.okButton.Name = "okButton";
      this.toolTip.SetToolTip(this.okButton, resources.GetString("okButton.ToolTip"));
      this.okButton.Click += new System.EventHandler(this.OnOk);
      // 
      // cancelButton
      // 
      this.cancelButton.AccessibleDescription = null;
      this.cancelButton.AccessibleName = null;
      resources.ApplyResources(this.cancelButton, "cancelButton");
      this.cancelButton.BackgroundImage = null;
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Font = null;
      this.cancelButton.Image = global::CyteRel.Plugins.Furniture.Resource.Log_Out_32x32;
      this.cancelButton.Name = "cancelButton";
      this.toolTip.SetToolTip(this.cancelButton, resources.GetString("cancelButton.ToolTip"));
      this.cancelButton.Click += new System.EventHandler(this.cancelButton_click);
      // 
      // selectButton
      // 
      this.selectButton.AccessibleDescription = null;
      this.selectButton.AccessibleName = null;
      resources.ApplyResources(this.selectButton, "selectButton");
      this.selectButton.BackgroundImage = null;
      this.selectButton.Font = null;
      this.selectButton.Image = global::CyteRel.Plugins.Furniture.Resource.Select;
      this.selectButton.Name = "selectButton";
      this.toolTip.SetToolTip(this.selectButton, resources.GetString("selectButton.ToolTip"));
      this.selectButton.Click += new System.EventHandler(this.selectButton_click);
      // 
      // deselectButton
      // 
      this.deselectButton.AccessibleDescription = null;
      this.deselectButton.AccessibleName = null;
      resources.ApplyResources(this.deselectButton, "deselectButton");
      this.deselectButton.BackgroundImage = null;
      this.deselectButton.Font = null;
      this.deselectButton.Image = global::CyteRel.Plugins.Furniture.Resource.Deselect;
      this.deselectButton.Name = "deselectButton";
      this.toolTip.SetToolTip(this.deselectButton, resources.GetString("deselectButton.ToolTip"));
      this.deselectButton.Click += new System.EventHandler(this.deselectButton_click);
      // 
      // chkDisassembleAssemblies
      // 
      this.chkDisassembleAssemblies.AccessibleDescription = null;
      this.chkDisassembleAssemblies.AccessibleName = null;
      resources.ApplyResources(this.chkDisassembleAssemblies, "chkDisassembleAssemblies");
      this.chkDisassembleAssemblies.BackgroundImage = null;
      this.chkDisassembleAssemblies.Checked = true;
      this.chkDisassembleAssemblies.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkDisassembleAssemblies.Font = null;
      this.chkDisassembleAssemblies.Image = global::CyteRel.Plugins.Furniture.Resource.Ungroup_x32;
      this.chkDisassembleAssemblies.Name = "chkDisassembleAssemblies";
      this.toolTip.SetToolTip(this.chkDisassembleAssemblies, resources.GetString("chkDisassembleAssemblies.ToolTip"));
      this.chkDisassembleAssemblies.CheckedChanged += new System.EventHandler(this.GroupCheck);
      // 
      // SelectorByNameDlg
      // 
      this.AcceptButton = this.okButton;
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.CancelButton = this.cancelButton;
      this.Controls.Add(this.tVLabels);
      this.Controls.Add(this.chkDisassembleAssemblies);
      this.Controls.Add(this.applyButton);
      this.Controls.Add(this.okButton);
      this.Controls.Add(this.cancelButton);
      this.Controls.Add(this.deselectButton);
      this.Controls.Add(this.selectButton);
      this.Controls.Add(this.maskStatic);
      this.Controls.Add(this.maskEdit);
      this.Icon = null;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SelectorByNameDlg";
      this.ShowIcon = false;
      this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }; // end of class
}

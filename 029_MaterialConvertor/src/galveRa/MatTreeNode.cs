using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace galveRa {
  /// <summary>
  /// Summary description for MatTreeNode.
  /// </summary>
  public class MatTreeNode : System.Collections.IComparer {
    /// <summary>
    /// A first-child/next-sibling tree: each node links to its parent, its neighbours on the same
    /// level and only its first child. It also serves as the comparer for sorting siblings by name.
    /// </summary>
    public MatTreeNode() {
      m_object = new ListObject();
      init();
    }

    public MatTreeNode(string name) {
      m_object = new ListObject(name);
      init();
    }

    public MatTreeNode(ListObject root) {
      m_object = root;
      init();
    }

    /// <summary>
    /// A new node starts detached and collapsed. remove() calls this again to clear every link,
    /// including the parent.
    /// </summary>
    private void init() {
      m_parent = null;
      m_next = null;
      m_prev = null;
      m_child = null;
      m_expanded = false;
    }

    public bool Expanded {
      get {
        return m_expanded;
      }

      set {
        m_expanded = value;
      }
    }

    /// <summary>
    /// Adds the node.
    /// </summary>
    /// <param name="node">The node.</param>
    public virtual void addNode(MatTreeNode node) {
      if (node == null) {
        return;
      }

      // The new node always goes to the end of the child list. Finding the end means walking every
      // sibling, so each append costs time in proportion to the number of children.
      MatTreeNode lastNode = getLastNode();
      if (lastNode != null) {
        lastNode.m_next = node;
        node.m_prev = lastNode;
        node.m_parent = this;
      }
      else {
        m_child = node;
        node.m_prev = null;
        node.m_parent = this;
      }

      node.m_next = null;
    }

    /// <summary>
    /// Finds the specified name.
    /// </summary>
    /// <param name="name">The name.</param>
    /// <returns></returns>
    public virtual MatTreeNode find(string name) {
      return find(name, this);
    }

    /// <summary>
    /// Finds the specified name.
    /// </summary>
    /// <param name="name">The name.</param>
    /// <param name="path">The path.</param>
    /// <returns></returns>
    ///
    public virtual MatTreeNode find(string name, string[] path) {
      // path[0] must equal this node's own name, or nothing is found. The name is then looked for
      // only among the direct children of the node the path reaches.
      MatTreeNode node = getNode(path);
      //если вышли за пределы узла, то очевидно не нашли узла
      if (node != null) {
        node = find(name, node);
        if (node != null) {
          return node;
        }
      }
      return null;
    }

    /// <summary>
    /// Finds the specified name.
    /// </summary>
    /// <param name="name">The name.</param>
    /// <param name="node">The node.</param>
    /// <returns></returns>
    private MatTreeNode find(string name, MatTreeNode node) {
      // Only direct children are searched, with an exact, case-sensitive match. A null or empty
      // name, or a node with no children, gives null.
      if (node.m_child == null
          || String.IsNullOrEmpty(name)) {
        return null;
      }

      for (MatTreeNode nextNode = node.m_child;
           nextNode != null;
           nextNode = nextNode.m_next) {
        if (nextNode.m_object.Name.Equals(name)) {
          return nextNode;
        }
      }

      return null;
    }

    public ListObject Data {
      get {
        return m_object;
      }

      set {
        m_object = value;
      }
    }

    /// <summary>
    /// Gets the full path.
    /// </summary>
    /// <returns></returns>
    public virtual string[] getFullPath() {
      // Returns the ancestors' names, root first, without this node's own name. A root node gives
      // an empty array. For example, a node under ROOTNAME\MAT_BOARD gives
      // {"ROOTNAME","MAT_BOARD"}.
      var folderNames = new List<string>();

      if (m_parent != null) {
        for (MatTreeNode parent = m_parent; parent != null; parent = parent.m_parent) {
          folderNames.Add(parent.m_object.Name);
        }

        folderNames.Reverse();
      }
      return folderNames.ToArray();
    }

    /// <summary>
    /// Gets the full path lnk.
    /// </summary>
    /// <returns></returns>
    public virtual string[] getFullPathLnk() {
      // Builds exactly the same array as getFullPath.
      var folderNames = new List<string>();
      if (m_parent != null) {
        for (MatTreeNode parent = m_parent; parent != null; parent = parent.m_parent) {
          folderNames.Add(parent.m_object.Name);
        }

        folderNames.Reverse();
      }
      return folderNames.ToArray();
    }

    /// <summary>
    /// Gets the parent.
    /// </summary>
    /// <returns></returns>
    ///
    public virtual MatTreeNode Parent {
      get {
        return m_parent;
      }
    }

    /// <summary>
    /// Gets the child.
    /// </summary>
    /// <returns></returns>
    ///
    public virtual MatTreeNode FirstNode {
      get {
        return m_child;
      }
    }

    /// <summary>
    /// Gets the child.
    /// </summary>
    /// <returns></returns>
    ///
    public virtual MatTreeNode Child {
      get {
        return m_child;
      }
    }

    /// <summary>
    /// Gets the last brother.
    /// </summary>
    /// <returns></returns>
    public virtual MatTreeNode getLastNode() {
      // Walks the sibling chain from the first child to the last. Returns null when there are no
      // children.
      if (m_child != null) {
        MatTreeNode lastNode;
        for (lastNode = m_child; lastNode.m_next != null; lastNode = lastNode.m_next) {}
        return lastNode;
      } // if there are children - find last brother
      return null;
    }

    /// <summary>
    /// Gets the next brother.
    /// </summary>
    /// <returns></returns>
    public virtual MatTreeNode NextNode {
      get {
        return m_next;
      }
    }

    /// <summary>
    /// Gets the previous brother.
    /// </summary>
    /// <returns></returns>
    public virtual MatTreeNode PrevNode {
      get {
        return m_prev;
      }
    }

    /// <summary>
    /// Retrieve index of brother nodes
    /// </summary>
    /// <returns></returns>
    public virtual int getIndex() {
      // Zero-based position among siblings, counted by walking back through m_prev. The first
      // child gives 0.
      int count = 0;
      for (MatTreeNode node = m_prev; node != null; node = node.m_prev) {
        count++;
      }
      return count;
    }

    /// <summary>
    /// Gets the node.
    /// </summary>
    /// <param name="index">The index.</param>
    /// <returns></returns>
    public virtual MatTreeNode getNode(int index) {
      // No children or a negative index throws. An index past the last child returns null instead.
      if (m_child == null || index < 0) {
        throw new System.IndexOutOfRangeException("Index of bound " + index);
      }
      MatTreeNode node = m_child;

      MatTreeNode retVal = m_child;
      int tmpIndex = 0;

      // retVal moves one sibling per step, up to index times. For index 2 it goes child0, child1,
      // child2. If the chain ends early, tmpIndex stays below index.
      for (node = retVal.m_next; tmpIndex < index && node != null; node = node.m_next, tmpIndex++) {
        retVal = node;
      }

      if (tmpIndex < index) {
        return null;
      }

      return retVal;
    }

    /// <summary>
    /// Gets the node.
    /// </summary>
    /// <param name="path">The path.</param>
    /// <returns></returns>
    public virtual MatTreeNode getNode(string[] path) {
      // Resolves an absolute path. path[0] must name this node, and each later element names a
      // child of the node before it. For example, {"ROOTNAME","MAT_BOARD","X"} gives child X of
      // folder MAT_BOARD.
      if (path == null || path.Length == 0) {
        return null;
      }

      MatTreeNode node = this;
      if (!node.m_object.Name.Equals(path[0])) {
        return null;
      }

      for (int i = 1; i < path.Length; ++i) {
        node = find(path[i], node);
        if (node == null) {
          return null;
        }
      }

      return node;
    }

    /// <summary>
    /// Removes all.
    /// </summary>
    public virtual void removeAll() {
      // Only the first-child link is dropped. The detached children keep their own parent and
      // sibling links.
      m_child = null;
    }

    /// <summary>
    /// Removes the node.
    /// </summary>
    /// <param name="index">The index.</param>
    public virtual void removeNode(int index) {
      MatTreeNode node = getNode(index);

      // The node is unlinked only from its neighbours and the parent's child link. Its own m_prev,
      // m_next and m_parent are left as they were.
      if (node.m_prev == null) {              //node is the first node
        if (node.m_next != null) {
          m_child = node.m_next;
          m_child.m_prev = null;
        }
        else {
          m_child = null;
        }

        return;
      }

      if (node.m_next == null) {              //node is the last node
        MatTreeNode temp = node.m_prev;
        temp.m_next = null;

        return;
      }

      MatTreeNode temp2 = node.m_prev;

      temp2.m_next = node.m_next;
      temp2.m_next.m_prev = temp2;
    }

    /// <summary>
    /// Removes this instance.
    /// </summary>
    public virtual void remove() {
      // Needs m_parent whenever this is the first child, because the parent's child link has to
      // move to the next sibling.
      if (m_prev == null) {                 //node is the first node
        if (m_next != null) {
          m_parent.m_child = m_next;
          m_next.m_prev = null;
        }
        else {
          m_parent.m_child = null;
        }
      }
      else if (m_next == null) {          //node is the last node
        m_prev.m_next = m_next;
      }
      else {
        m_prev.m_next = m_next;
        m_next.m_prev = m_prev;
        m_next = null;
      }
      // Reset fields
      init();
    }

    public virtual void insertNode(int index, MatTreeNode node) {
      // Puts the node in front of the child currently at index, so index must refer to an existing
      // child. The node's previous links are overwritten, not unlinked.
      MatTreeNode indexNode = getNode(index);

      node.m_parent = this;
      if (indexNode.m_prev == null) {     //index is first node
        node.m_prev = null;
        node.m_next = indexNode;

        m_child = node;
      }
      else {                            //insert inside the tree
        node.m_prev = indexNode.m_prev;
        indexNode.m_prev.m_next = node;

        node.m_next = indexNode;
      }

      indexNode.m_prev = node;
    }

    /// <summary>
    /// Replaces the node.
    /// </summary>
    /// <param name="index">The index.</param>
    /// <param name="node">The node.</param>
    public virtual void replaceNode(int index, MatTreeNode node) {
      // The new node takes over the old node's position. The old node's next neighbour now keeps
      // its m_prev pointing at the new node.
      MatTreeNode indexNode = getNode(index);

      node.m_parent = this;
      node.m_prev = indexNode.m_prev;
      node.m_next = indexNode.m_next;
      if (node.m_next != null) {
        node.m_next.m_prev = node;
      }

      if (indexNode.m_prev == null) {
        m_child = node;
        return;
      }

      node.m_prev.m_next = node;
    }
    /// <summary>
    /// Changes the nodes.
    /// </summary>
    /// <param name="firstNodeIndex">First index of the node.</param>
    /// <param name="secondNodeIndex">Second index of the node.</param>
    public virtual void changeNodes(int firstNodeIndex, int secondNodeIndex) {
      // Swaps two children by relinking them. The indexes must differ and be non-negative.
      if ((firstNodeIndex == secondNodeIndex) ||
          (firstNodeIndex < 0) || (secondNodeIndex < 0)) {
        throw new ArgumentException();
      }

      MatTreeNode firstNode = getNode(firstNodeIndex);
      MatTreeNode secondNode = getNode(secondNodeIndex);
      MatTreeNode temp;

      // Если нумерация различается больше чем на 1
      if (Math.Abs(firstNodeIndex - secondNodeIndex) > 1) {
        if (firstNode.m_prev != null) {
          firstNode.m_prev.m_next = secondNode;
        }
        if (firstNode.m_next != null) {
          firstNode.m_next.m_prev = secondNode;
        }

        if (secondNode.m_prev != null) {
          secondNode.m_prev.m_next = firstNode;
        }
        if (secondNode.m_next != null) {
          secondNode.m_next.m_prev = firstNode;
        }

        temp = firstNode.m_next;
        firstNode.m_next = secondNode.m_next;
        secondNode.m_next = temp;

        temp = firstNode.m_prev;
        firstNode.m_prev = secondNode.m_prev;
        secondNode.m_prev = temp;
      }
      else {
        // Positon first_node and second_node
        if (firstNodeIndex > secondNodeIndex) {
          // If first_index index bigger than second_index, just swap nodes.
          int index;
          index = firstNodeIndex;
          firstNodeIndex = secondNodeIndex;
          secondNodeIndex = index;
          temp = firstNode;
          firstNode = secondNode;
          secondNode = temp;
        }

        temp = firstNode.m_prev;

        if (firstNode.m_prev != null) {
          firstNode.m_prev.m_next = secondNode;
        }
        firstNode.m_prev = secondNode;
        secondNode.m_prev = temp;

        temp = secondNode.m_next;
        if (secondNode.m_next != null) {
          secondNode.m_next.m_prev = firstNode;
        }
        secondNode.m_next = firstNode;

        firstNode.m_next = temp;
      }

      // If either swapped position was 0, the parent's first-child link must move to the node now
      // at the front.
      if (firstNodeIndex == 0) {
        m_child = secondNode;
        return;
      }
      if (secondNodeIndex == 0) {
        m_child = firstNode;
      }
    }

    /// <summary>
    /// Sets the nodes.
    /// </summary>
    /// <param name="nodes">The nodes.</param>
    public virtual void setNodes(MatTreeNode[] nodes) {
      // Replaces the child list with the non-null entries, in array order. If every entry is null,
      // the existing child list is kept.
      if (nodes == null) {
        return;
      }

      MatTreeNode node = null; //tmp node
      //We first find the first non-null node. A root
      int i = 0;
      for (; i < nodes.Length; i++) {
        if (nodes[i] != null) {
          node = nodes[i];
          node.m_prev = null;
          node.m_parent = this;
          m_child = node;
          i++;
          //Once we found it, we proceed
          break;
        }
      }

      //tmp index - for writing nodes into the tree
      int j = i;
      for (; j < nodes.Length; j++) {
        if (nodes[j] != null) {
          node.m_next = nodes[j];

          nodes[j].m_prev = node;
          nodes[j].m_parent = this;
          node = nodes[j];
        }
      }

      if (node != null) {
        node.m_next = null;
      }

      return;
    }

    /// <summary>
    /// Gets the node count.
    /// </summary>
    /// <returns></returns>
    public virtual int getNodeCount() {
      // Counts direct children only.
      int count = 0;

      for (MatTreeNode crNode = m_child; crNode != null; crNode = crNode.m_next) {
        ++count;
      }

      return count;
    }

    /// <summary>
    /// Gets the node count.
    /// </summary>
    /// <param name="includeSubTrees">if set to <c>true</c> [include sub trees].</param>
    /// <returns></returns>
    public virtual int getNodeCount(bool includeSubTrees) {
      // With includeSubTrees, counts every descendant, excluding this node itself.
      return includeSubTrees ? getAllNodeCount(this) : getNodeCount();
    }

    /// <summary>
    /// Determines whether the specified node is folder.
    /// </summary>
    /// <returns>
    /// 	<c>true</c> if the specified node is folder; otherwise, <c>false</c>.
    /// </returns>
    public virtual bool isFolder() {
      // Anything that is not a MaterialProp counts as a folder, including a node with no data.
      if (m_object == null) {
        return true;
      }

      return (m_object is MaterialProp) ? false : true;
    }

    /// <summary>
    /// Gets all node count.
    /// </summary>
    /// <param name="node">The node.</param>
    /// <returns></returns>
    private int getAllNodeCount(MatTreeNode node) {
      // Recursive count of all descendants below the given node. The node itself is not counted.
      int count = 0;

      for (MatTreeNode crNode = node.m_child; crNode != null; crNode = crNode.m_next) {
        ++count;
        count += getAllNodeCount(crNode);
      }

      return count;
    }

    /// <summary>
    /// Determines if the tree contain usable tree node.
    /// </summary>
    /// <value>
    ///         <c>true</c> if [is contains usable node]; otherwise, <c>false</c>.
    /// </value>
    ///
    public virtual bool isContainsUsableNode() {
      return isContainsUsableNode(this);
    }

    /// <summary>
    /// A node without children is judged by its own usedCount. A node with children is judged only
    /// by its descendants; its own count is ignored. The walk returns true at the first descendant
    /// with usedCount above zero.
    /// </summary>
    private bool isContainsUsableNode(MatTreeNode node) {
      bool retVal = false;
      if (node.m_child == null) {
        return node.m_object.usedCount > 0;
      }

      for (MatTreeNode childNode = node.m_child; childNode != null; childNode = childNode.m_next) {
        //if there is an usable node
        retVal = childNode.m_object.usedCount > 0;
        if (!retVal) {
          retVal = isContainsUsableNode(childNode);
        }
        if (retVal) {
          return retVal;
        }
      }
      return retVal;
    }

    /// <summary>
    /// Retrieve the first node at level
    /// </summary>
    /// <returns></returns>
    private MatTreeNode getLegFirstNode() {
      MatTreeNode node = this;

      while (node.m_prev != null) {
        node = node.m_prev;
      }

      return node;
    }

    /// <summary>
    /// Retrieve all nodes at the current level
    /// </summary>
    /// <returns></returns>
    private MatTreeNode[] getLegAllNodes() {
      var nodes = new List<MatTreeNode>();

      MatTreeNode node = getLegFirstNode();

      do {
        nodes.Add(node);
        node = node.m_next;
      } while (node != null);

      if (nodes.Count != 0) {
        return nodes.ToArray();
      }

      return null;
    }

    /// <summary>
    /// Sort the node
    /// </summary>
    /// <param name="includeChild">if set to <c>true</c> [include child].</param>
    public virtual void sort(bool includeChild) {
      // Sorts the level this node sits on, including its siblings, not this node's children. If
      // the level has more than one node, the parent's first-child link is reset to the smallest
      // name.
      MatTreeNode[] nodes = getLegAllNodes();

      if (nodes == null) {
        return;
      }

      if (nodes.Length > 1) { // Sort if level nodes > 1
        Array.Sort(nodes, this);
        int lastIndex = nodes.Length - 1;

        //Set links
        nodes[0].m_prev = null;
        nodes[0].m_next = nodes[1];

        for (int i = 1; i < lastIndex; i++) {
          nodes[i].m_prev = nodes[i - 1];
          nodes[i].m_next = nodes[i + 1];
        }

        nodes[lastIndex].m_prev = nodes[lastIndex - 1];
        nodes[lastIndex].m_next = null;

        if (nodes[0].m_parent != null) {
          nodes[0].m_parent.m_child = nodes[0];
        }
      }

      if (includeChild) {
        for (int i = 0; i < nodes.Length; i++) {
          if (nodes[i].m_child != null) {
            // Sorting any child's first child sorts that child's whole level. The recursion
            // therefore covers every level below.
            nodes[i].m_child.sort(includeChild);
          }
        }
      }
    }


    public virtual int Compare(object obj1, object obj2) {
      MatTreeNode A_node = (MatTreeNode)obj1;
      MatTreeNode B_node = (MatTreeNode)obj2;

      // A null name compares equal to anything, so such nodes keep no defined place in the order.
      if (A_node.m_object.Name == null
          || B_node.m_object.Name == null) {
        return 0;
      }

      //if strings are equal return 0
      int cmp = String.CompareOrdinal(A_node.m_object.Name, B_node.m_object.Name);
      if (cmp == 0) {
        return 0;
      }

      //if A_node's name is lower return -1 else return 1
      return cmp < 0 ? -1 : 1;
    }

    #region static methods
    /// <summary>
    /// return the material tree node for the path and name
    /// </summary>
    /// <param name="path">The path.</param>
    /// <param name="name">name of the material tree node</param>
    /// <param name="treeNode">start branch</param>
    public static MatTreeNode getMaterialTreeNode(string[] path, string name, MatTreeNode treeNode) {
      if (name == null
          || treeNode == null) {
        return null;
      }

      // The full path is tree root name + folder path + material name. For example, root
      // "ROOTNAME", path {"MAT_BOARD","Oak"} and name "X" give {"ROOTNAME","MAT_BOARD","Oak","X"},
      // length 4.
      int pLength = 2;

      if (path != null && path.Length > 0) {
        pLength += path.Length;
      }

      var pathAll = new string[pLength];

      pathAll[0] = treeNode.Data.Name;
      pathAll[pathAll.Length - 1] = name;

      for (int i = 1; i < pathAll.Length - 1; i++) {
        pathAll[i] = path[i - 1];
      }

      MatTreeNode node = treeNode.getNode(pathAll);

      //путь указывает на папку, материала такого нет
      if (node != null && !node.isFolder()) {
        return node;
      }

      return null;
    }

    /// <summary>
    /// Retrives the TreeNode that matches the supplied MatTreeNode
    /// </summary>
    /// <param name="path">The path.</param>
    /// <param name="name">The name.</param>
    /// <param name="treeNode">The tree node.</param>
    /// <param name="tree">The tree.</param>
    /// <returns></returns>
    public static TreeNode getMaterialNode(string[] path, string name, TreeNode treeNode, MatTreeNode tree) {
      if (name == null) {
        return null;
      }

      // pLength is the full length of the path to the material we are looking for
      int pLength = 1;
      if (path != null) {
        pLength += path.Length;
      }

      var nodesOnLevel = new int[pLength];

      //Now finding a normal MatTreeNode material (non folder )
      MatTreeNode node = getMaterialTreeNode(path, name, tree);
      if (node == null) {
        return null;
      }

      //Here we form an array of the node indexes that are visited to reach the current material
      //The number of elements in the array nodesOnLevel is the number of nodes passed (pLength)
      //After this cycle the first element of the nodesOnLevel array will indicate the index of the material node
      //and the last element the index of the topmost folder
      for (int i = 0; i < pLength; i++) {
        //For example: the material whose index in its list is 2 gives nodesOnLevel [0] = 2
        //It has a parent whose index in the list is 1, so nodesOnLevel [1] = 1
        //The parent's parent has index 1, so nodesOnLevel [2] = 1
        //Whose parent is the top folder with index 0, so nodesOnLevel [3] = 0
        nodesOnLevel[i] = node.getIndex();
        node = node.Parent;
      }

      //Retrieve the parent tree index
      TreeNode nextTreeNode = treeNode.Nodes[nodesOnLevel[pLength - 1]];
      for (int i = pLength - 2; i >= 0; i--) {
        nextTreeNode = nextTreeNode.Nodes[nodesOnLevel[i]];
      }
      return nextTreeNode;
    }
    #endregion

    /// <summary>
    /// The object in the tree
    /// </summary>
    private ListObject m_object;
    /// <summary>
    /// Node parent
    /// </summary>
    private MatTreeNode m_parent;
    /// <summary>
    /// Node next node of the same level
    /// </summary>
    private MatTreeNode m_next;
    /// <summary>
    /// Node previous node of the same level
    /// </summary>
    private MatTreeNode m_prev;
    /// <summary>
    /// Node child node
    /// </summary>
    private MatTreeNode m_child;
    /// <summary>
    /// Флаг который указывает расширен ли бранч дерева или нет
    /// </summary>
    private bool m_expanded;
  }
}

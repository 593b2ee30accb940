/*
 * Keeps a tree of ListObject entries. Each node stores only its first child, siblings are chained
 * both ways through next and previous links, and each child points back to its parent. Index-based
 * operations walk the chain from the first child, so positions are zero-based and the cost grows
 * with the number of siblings. Name paths are resolved one level at a time, and the class is its
 * own IComparer so that sort can order siblings by name. The static helpers map a category node, a
 * sub-path and a material name to a MatTreeNode, and then to the Windows Forms TreeNode at the
 * same index positions.
 */
namespace fo.material {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class MatTreeNode : IComparer {
        /// <summary>
        /// Indexes of the category nodes under the tree root, in the order initMaterialTreeNode
        /// adds them (MatConst's MAT_..._INDEX values).
        /// </summary>
        public const int MATERIAL = MatConst.MAT_BOARD_INDEX;
        public const int PANEL = MatConst.MAT_PLANE_INDEX;
        public const int STONEWORK = MatConst.MAT_EDGE_INDEX;
        public const int MILK = MatConst.MAT_PROFILE_INDEX;
        public const int GLASS = MatConst.MAT_PROFILE_COVERING_INDEX;
        public const int MIRROR = MatConst.MAT_ASSORTMENT_INDEX;
        public const int ACCESSORY_MATERIAL = MatConst.MAT_ACCESSORYMAT_INDEX;
        public const int SALON = MatConst.MAT_SALON_INDEX;

        /// <summary>
        /// Payload whose Name is what find, getNode, the path methods and the sort order match on.
        /// </summary>
        private ListObject m_object;
        private MatTreeNode m_parent;
        private MatTreeNode m_next;
        private MatTreeNode m_prev;
        /// <summary>
        /// Only the first child is stored here. Later children are reached through m_next, and the
        /// first child's m_prev is null.
        /// </summary>
        private MatTreeNode m_child;
        private bool m_expanded;

        public MatTreeNode() {
            this.m_object = new ListObject();
            this.init();
        }

        public MatTreeNode(string name) {
            this.m_object = new ListObject(name);
            this.init();
        }

        public MatTreeNode(ListObject root) {
            this.m_object = root;
            this.init();
        }

        private void init() {
            this.m_parent = null;
            this.m_next = null;
            this.m_prev = null;
            this.m_child = null;
            this.m_expanded = false;
        }

        public string Name {
            get {
                if (this.m_object != null) {
                    return this.m_object.Name;
                }
                return string.Empty;
            }
        }

        public bool Expanded {
            get {
                return this.m_expanded;
            }
            set {
                this.m_expanded = value;
            }
        }

        /// <summary>
        /// Appends node after the current last child, which is found by walking the whole sibling
        /// chain, so adding n children one by one takes quadratic time. The node's parent, previous
        /// and next links are rewritten, and a null node is ignored.
        /// </summary>
        public virtual void addNode(MatTreeNode node) {
            if (node == null) {
                return;
            }
            var last = this.getLastNode();
            if (last != null) {
                last.m_next = node;
                node.m_prev = last;
                node.m_parent = this;
            } else {
                this.m_child = node;
                node.m_prev = null;
                node.m_parent = this;
            }
            node.m_next = null;
        }

        public virtual MatTreeNode find(string name) {
            return this.find(name, this);
        }

        /// <summary>
        /// Resolves path with getNode, whose first element must be this node's own name, then looks
        /// for name among the direct children of the node reached. Returns null if either step
        /// fails.
        /// </summary>
        public virtual MatTreeNode find(string name, string[] path) {
            var node = this.getNode(path);
            if (node != null) {
                node = this.find(name, node);
                if (node != null) {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Searches only the direct children of node, not deeper levels, and needs an exact
        /// case-sensitive match. When names repeat, the first sibling with that name wins.
        /// </summary>
        private MatTreeNode find(string name, MatTreeNode node) {
            if (node.m_child == null || string.IsNullOrEmpty(name)) {
                return null;
            }
            for (var n = node.m_child; n != null; n = n.m_next) {
                if (n.m_object.Name.Equals(name)) {
                    return n;
                }
            }
            return null;
        }

        public ListObject Data {
            get {
                return this.m_object;
            }
            set {
                this.m_object = value;
            }
        }

        /// <summary>
        /// Collects ancestor names from the parent up to the root and reverses them, leaving out
        /// the node's own name. A node under B under root A yields [A, B], and a root yields an
        /// empty array.
        /// </summary>
        public virtual string[] getFullPath() {
            var path = new List<string>();
            if (this.m_parent != null) {
                for (var n = this.m_parent; n != null; n = n.m_parent) {
                    path.Add(n.m_object.Name);
                }
                path.Reverse();
            }
            return path.ToArray();
        }

        /// <summary>
        /// Gives the same result as getFullPath.
        /// </summary>
        public virtual string[] getFullPathLnk() {
            var path = new List<string>();
            if (this.m_parent != null) {
                for (var n = this.m_parent; n != null; n = n.m_parent) {
                    path.Add(n.m_object.Name);
                }
                path.Reverse();
            }
            return path.ToArray();
        }

        public virtual MatTreeNode Parent {
            get {
                return this.m_parent;
            }
        }

        public virtual MatTreeNode FirstNode {
            get {
                return this.m_child;
            }
        }

        public virtual MatTreeNode Child {
            get {
                return this.m_child;
            }
        }

        /// <summary>
        /// Walks the sibling chain from the first child to its end. Returns null when there are no
        /// children.
        /// </summary>
        public virtual MatTreeNode getLastNode() {
            if (this.m_child != null) {
                var node = this.m_child;
                while (node.m_next != null) {
                    node = node.m_next;
                }
                return node;
            }
            return null;
        }

        public virtual MatTreeNode NextNode {
            get {
                return this.m_next;
            }
        }

        public virtual MatTreeNode PrevNode {
            get {
                return this.m_prev;
            }
        }

        /// <summary>
        /// Counts previous links to get the zero-based position among siblings. A node with no
        /// previous sibling, including a root, gives 0.
        /// </summary>
        public virtual int getIndex() {
            var index = 0;
            for (var n = this.m_prev; n != null; n = n.m_prev) {
                index++;
            }
            return index;
        }

        /// <summary>
        /// Bounds are checked during the walk. No children or a negative index throws at once, and
        /// an index past the last child throws after the walk.
        /// </summary>
        public virtual MatTreeNode getNode(int index) {
            if (this.m_child == null || index < 0) {
                throw new IndexOutOfRangeException("Index of bound " + index);
            }
            var n = this.m_child;
            var node = this.m_child;
            var i = 0;
            // Trace with three children and index 2: node moves to the second child (i=1), then to
            // the third (i=2), and the loop stops and returns the third. With index 3, n is
            // already null at i=2, so i stays below index and the check below throws.
            n = node.m_next;
            while (i < index && n != null) {
                node = n;
                n = n.m_next;
                i++;
            }
            if (i < index) {
                throw new IndexOutOfRangeException("Index of bound " + index);
            }
            return node;
        }

        /// <summary>
        /// path[0] must equal this node's own name, and each later element is looked up among the
        /// children of the node reached so far. For example, [Root, Wood, Oak] finds Oak under Wood
        /// under Root. A null or empty path, or any mismatch, gives null.
        /// </summary>
        public virtual MatTreeNode getNode(string[] path) {
            if (path == null || path.Length == 0) {
                return null;
            }
            var node = this;
            if (!node.m_object.Name.Equals(path[0])) {
                return null;
            }
            for (var i = 1; i < path.Length; i++) {
                node = this.find(path[i], node);
                if (node == null) {
                    return null;
                }
            }
            return node;
        }

        public virtual void removeAll() {
            // Only the head link is cleared. The former children keep their parent and sibling
            // links.
            this.m_child = null;
        }

        /// <summary>
        /// Unlinks the child at index from its siblings, and moves the head to the next child when
        /// index is 0. The removed node's own links stay as they were, and index errors come from
        /// getNode.
        /// </summary>
        public virtual void removeNode(int index) {
            var node = this.getNode(index);
            if (node.m_prev == null) {
                if (node.m_next != null) {
                    this.m_child = node.m_next;
                    node.m_next.m_prev = null;
                } else {
                    this.m_child = null;
                }
            } else if (node.m_next == null) {
                var n = node.m_prev as MatTreeNode;
                n.m_next = null;
            } else {
                var n = node.m_prev;
                n.m_next = node.m_next;
                n.m_next.m_prev = n;
            }
        }

        /// <summary>
        /// Unlinks this node from its siblings through its own links. When it is the first child it
        /// must have a parent.
        /// </summary>
        public virtual void remove() {
            if (this.m_prev == null) {
                if (this.m_next != null) {
                    this.m_parent.m_child = this.m_next;
                    this.m_next.m_prev = null;
                } else {
                    this.m_parent.m_child = null;
                }
                return;
            } else if (this.m_next == null) {
                this.m_prev.m_next = this.m_next;
                return;
            } else {
                var n = this.m_prev;
                n.m_next = this.m_next;
                n.m_next.m_prev = n;
            }
            this.m_next = null;
        }

        /// <summary>
        /// Puts node just before the child now at index, so index must name an existing child.
        /// Appending after the last child is done with addNode, and at index 0 node becomes the new
        /// head.
        /// </summary>
        public virtual void insertNode(int index, MatTreeNode node) {
            var n = this.getNode(index);
            node.m_parent = this;
            if (n.m_prev == null) {
                node.m_prev = null;
                node.m_next = n;
                this.m_child = node;
            } else {
                node.m_prev = n.m_prev;
                n.m_prev.m_next = node;
                node.m_next = n;
            }
            n.m_prev = node;
        }

        /// <summary>
        /// node takes over the position and both neighbor links of the child at index. The replaced
        /// node's own links are not changed.
        /// </summary>
        public virtual void replaceNode(int index, MatTreeNode node) {
            var n = this.getNode(index);
            node.m_parent = this;
            node.m_prev = n.m_prev;
            node.m_next = n.m_next;
            if (node.m_next != null) {
                node.m_next.m_prev = node;
            }
            if (n.m_prev == null) {
                this.m_child = node;
            } else {
                node.m_prev.m_next = node;
            }
        }

        /// <summary>
        /// Swaps the positions of two children. Equal or negative indexes throw ArgumentException,
        /// and indexes past the end throw from getNode.
        /// </summary>
        public virtual void changeNodes(int firstNodeIndex, int secondNodeIndex) {
            if (firstNodeIndex == secondNodeIndex || firstNodeIndex < 0 || secondNodeIndex < 0) {
                throw new ArgumentException();
            }
            var first = this.getNode(firstNodeIndex);
            var second = this.getNode(secondNodeIndex);
            MatTreeNode tempNode;
            // For children more than one apart, the neighbors are first pointed at the swapped
            // nodes while first and second still hold their original links. Only after that are
            // the link fields exchanged.
            if (Math.Abs(firstNodeIndex - secondNodeIndex) > 1) {
                if (first.m_prev != null) {
                    first.m_prev.m_next = second;
                }
                if (first.m_next != null) {
                    first.m_next.m_prev = second;
                }
                if (second.m_prev != null) {
                    second.m_prev.m_next = first;
                }
                if (second.m_next != null) {
                    second.m_next.m_prev = first;
                }
                tempNode = first.m_next;
                first.m_next = second.m_next;
                second.m_next = tempNode;
                tempNode = first.m_prev;
                first.m_prev = second.m_prev;
                second.m_prev = tempNode;
            } else {
                // For adjacent nodes, first is made the earlier one, then the links are rewritten
                // to prev, second, first, next. With A,B,C,D and indexes 1 and 2, A points to C, C
                // to B and B to D, which gives A,C,B,D.
                if (firstNodeIndex > secondNodeIndex) {
                    var i = firstNodeIndex;
                    firstNodeIndex = secondNodeIndex;
                    secondNodeIndex = i;
                    tempNode = first;
                    first = second;
                    second = tempNode;
                }
                tempNode = first.m_prev;
                if (first.m_prev != null) {
                    first.m_prev.m_next = second;
                }
                first.m_prev = second;
                second.m_prev = tempNode;
                tempNode = second.m_next;
                if (second.m_next != null) {
                    second.m_next.m_prev = first;
                }
                second.m_next = first;
                first.m_next = tempNode;
            }
            // The head link is set last, and whichever node landed at position 0 becomes m_child.
            // In the adjacent case firstNodeIndex is the smaller index by this point.
            if (firstNodeIndex == 0) {
                this.m_child = second;
            } else if (secondNodeIndex == 0) {
                this.m_child = first;
            }
        }

        /// <summary>
        /// Rebuilds the whole child list from nodes in array order, skipping null entries, and
        /// gives each kept node this as its parent. If the array has no non-null entry, the current
        /// children stay unchanged.
        /// </summary>
        public virtual void setNodes(MatTreeNode[] nodes) {
            if (nodes == null) {
                return;
            }
            MatTreeNode first = null;
            var i = 0;
            for (; i < nodes.Length; i++) {
                if (nodes[i] != null) {
                    first = nodes[i];
                    first.m_prev = null;
                    first.m_parent = this;
                    this.m_child = first;
                    // Moves past the head because break skips the for loop's own increment.
                    // Without this step the second loop would link the head to itself.
                    i++;
                    break;
                }
            }
            var j = i;
            for (; j < nodes.Length; j++) {
                if (nodes[j] != null) {
                    first.m_next = nodes[j];
                    nodes[j].m_prev = first;
                    nodes[j].m_parent = this;
                    first = nodes[j];
                }
            }
            // first now holds the last kept node, which ends the chain.
            if (first != null) {
                first.m_next = null;
            }
        }

        public virtual int getNodeCount() {
            var count = 0;
            for (var n = this.m_child; n != null; n = n.m_next) {
                count++;
            }
            return count;
        }

        /// <summary>
        /// With includeSubTrees, counts every descendant at all depths, not counting this node.
        /// Otherwise it counts only direct children.
        /// </summary>
        public virtual int getNodeCount(bool includeSubTrees) {
            if (includeSubTrees) {
                return this.getAllNodeCount(this);
            }
            return this.getNodeCount();
        }

        /// <summary>
        /// Data that is a MaterialProp or an Assortment makes a leaf for material lookups. Anything
        /// else, including a node without data, counts as a folder.
        /// </summary>
        public virtual bool isFolder() {
            if (this.m_object == null) {
                return true;
            }
            return !(this.m_object is MaterialProp) && !(this.m_object is Assortment);
        }

        private int getAllNodeCount(MatTreeNode node) {
            var count = 0;
            for (var n = node.m_child; n != null; n = n.m_next) {
                count++;
                count += this.getAllNodeCount(n);
            }
            return count;
        }

        public virtual bool isContainsUsableNode() {
            return this.isContainsUsableNode(this);
        }

        /// <summary>
        /// A childless node answers from its own usedCount. A node with children answers only from
        /// its descendants, searching depth-first and stopping at the first one whose usedCount is
        /// above zero.
        /// </summary>
        private bool isContainsUsableNode(MatTreeNode node) {
            var ret = false;
            if (node.m_child == null) {
                return (node.m_object.usedCount > 0);
            }
            for (var n = node.m_child; n != null; n = n.m_next) {
                ret = (n.m_object.usedCount > 0);
                if (!ret) {
                    ret = this.isContainsUsableNode(n);
                    if (ret) {
                        return ret;
                    }
                } else {
                    return ret;
                }
            }
            return ret;
        }

        private MatTreeNode getLegFirstNode() {
            var node = this;
            while (node.m_prev != null) {
                node = node.m_prev;
            }
            return node;
        }

        /// <summary>
        /// Returns all siblings from the first one on, including this node.
        /// </summary>
        private MatTreeNode[] getLegAllNodes() {
            var ret = new List<MatTreeNode>();
            var node = this.getLegFirstNode();
            do {
                ret.Add(node);
                node = node.m_next;
            } while (node != null);
            return ret.Count == 0 ? null : ret.ToArray();
        }

        /// <summary>
        /// Copies the children into an array, sorts it with Compare and relinks the chain in sorted
        /// order. With includeChild, each child then sorts its own children the same way. A single
        /// child is not relinked, and with no children the method returns at once.
        /// </summary>
        public virtual void sort(bool includeChild) {
            var temp = new List<MatTreeNode>();
            var pN = this;
            for (var n = pN.FirstNode; n != null; n = n.NextNode) {
                temp.Add(n);
            }
            var array = temp.Count == 0 ? null : temp.ToArray();
            if (array == null) {
                return;
            }
            if (array.Length > 1) {
                // Array.Sort is not stable, so children with equal names may change their relative
                // order.
                Array.Sort(array, this);
                var iLength = array.Length - 1;
                array[0].m_prev = null;
                array[0].m_next = array[1];
                for (var i = 1; i < iLength; i++) {
                    array[i].m_prev = array[i - 1];
                    array[i].m_next = array[i + 1];
                }
                array[iLength].m_prev = array[iLength - 1];
                array[iLength].m_next = null;
                // The head is reset through the first child's parent link, which points to this
                // node for children attached by this class.
                if (array[0].m_parent != null) {
                    array[0].m_parent.m_child = array[0];
                }
            }
            if (includeChild) {
                for (var i = 0; i < array.Length; i++) {
                    if (array[i] != null) {
                        array[i].sort(includeChild);
                    }
                }
            }
        }

        /// <summary>
        /// Compares the names ordinally and case-sensitively and maps the result to -1, 0 or 1, so
        /// uppercase letters sort before lowercase ones. A null name on either side counts as
        /// equal.
        /// </summary>
        public virtual int Compare(object obj1, object obj2) {
            var node1 = (MatTreeNode)obj1;
            var node2 = (MatTreeNode)obj2;
            if (node1.m_object.Name == null || node2.m_object.Name == null) {
                return 0;
            }
            var ret = string.CompareOrdinal(node1.m_object.Name, node2.m_object.Name);
            if (ret == 0) {
                return 0;
            }
            if (ret < 0) {
                return -1;
            }
            return 1;
        }

        /// <summary>
        /// Builds the path [treeNode's name, path..., name] and resolves it from treeNode, so path
        /// [Wood] and name Oak under a node named Boards gives [Boards, Wood, Oak]. Only a
        /// non-folder result is returned, so a folder with the requested name yields null.
        /// </summary>
        public static MatTreeNode getMaterialTreeNode(string[] path, string name, MatTreeNode treeNode) {
            if (name == null || treeNode == null) {
                return null;
            }
            // One slot holds the header name, one the material name and one each path element. A
            // null or empty path leaves only the two.
            int length = 2 + ((path != null && path.Length > 0) ? path.Length : 0);
            var strPath = new string[length];

            // this treenode is header name of the material
            strPath[0] = treeNode.Data.Name;
            strPath[strPath.Length - 1] = name;
            for (int i = 1; i < strPath.Length - 1; i++) {
                strPath[i] = path[i - 1];
            }
            var node = treeNode.getNode(strPath);
            if (node != null && node.isFolder() == false) {
                return node;
            }
            return null;
        }

        /// <summary>
        /// Finds the material with getMaterialTreeNode, then follows the same sibling indexes down
        /// the Windows Forms tree. This works only if treeNode stands for the same node as tree and
        /// holds its children in the same order.
        /// </summary>
        public static TreeNode getMaterialNode(string[] path, string name, TreeNode treeNode, MatTreeNode tree) {
            if (name == null) {
                return null;
            }
            // One index for each level below tree: the material itself and each path element.
            var length = 1 + ((path != null) ? path.Length : 0);
            var index = new int[length];
            var mNode = MatTreeNode.getMaterialTreeNode(path, name, tree);
            if (mNode == null) {
                return null;
            }
            // Indexes are collected from the material upward, so index[0] is the material's own
            // position and index[length - 1] is the position of the node directly under tree. With
            // Wood at position 3 and Oak at position 1, index is [1, 3] and the lookup reads
            // treeNode.Nodes[3].Nodes[1].
            for (var i = 0; i < length; i++) {
                index[i] = mNode.getIndex();
                mNode = mNode.Parent;
            }

            // first index is for the material name
            // just the same index of tree node
            var cnode = treeNode.Nodes[index[length - 1]] as TreeNode;
            // second index is for children
            // begin by second index of tree

            for (var i = length - 2; i >= 0; i--) {
                cnode = cnode.Nodes[index[i]];
            }
            return cnode;
        }
    }
}

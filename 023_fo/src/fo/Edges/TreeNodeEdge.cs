/*
 * Keeps a tree of edge definitions, each node holding one IEdge, and saves and loads it as a
 * nested binary stream. Nodes are linked through their own parent, child, next and previous fields
 * rather than the WinForms Nodes collection, so addNode, getNode and find use only those links,
 * while findNode walks the WinForms children. writeTree emits each child as a 0 marker, the edge
 * record and the child's subtree, and closes every level with FOLDER_END. readTree consumes the
 * same layout but rebuilds nodes from each edge's own AllEdges list.
 */
using drarebex.ui;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using drarebex.util;
using Microsoft.Win32;
using CyteRel.bCAD4;

namespace fo.Edges {
    public class TreeNodeEdge : System.Windows.Forms.TreeNode {
        /// <summary>
        /// Ends a level in the stream; any other int read in its place means another edge record
        /// follows.
        /// </summary>
        private const int FOLDER_END = 53687091;

        private IEdge m_edge = null;
        private TreeNodeEdge _parent;
        private TreeNodeEdge _next;
        private TreeNodeEdge _prev;
        private TreeNodeEdge _child;

        public TreeNodeEdge() {
        }

        public TreeNodeEdge(String text) : base(text) {
            Name = text;
        }

        /// <summary>
        /// returns true if this instance is the folder
        /// </summary>
        public bool isFolder {
            // A node counts as a folder only once at least one child has been linked by addNode.
            get {
                return _child != null;
            }
        }

        /// <summary>
        /// returns or sets the edge object
        /// </summary>
        public virtual IEdge EdgeObject {
            get {
                return m_edge;
            }
            set {
                m_edge = value;
                // The WinForms node Name follows the edge's name, or becomes empty when the edge
                // is cleared.
                if (m_edge != null)
                    Name = m_edge.Name;
                else Name = String.Empty;
            }
        }

        /// <summary>
        /// returns the last child of this node or null
        /// </summary>
        /// <returns>the last child of this node or null</returns>
        public virtual TreeNodeEdge getLastNode() {
            // Walks the sibling chain from the first child, one step per child.
            if (_child == null) return null;
            TreeNodeEdge tn = _child;
            while (tn._next != null) {
                tn = tn._next;
            }
            return tn;
        }

        /// <summary>
        /// adds the node to this node as the last child
        /// </summary>
        /// <param name="node">node to be added</param>
        public virtual void addNode(TreeNodeEdge node) {
            if (node == null) return;
            TreeNodeEdge tn = getLastNode();
            if (tn != null) {
                tn._next = node;
                node._prev = tn;
                node._parent = this;
            } else {
                _child = node;
                node._prev = null;
                node._parent = this;
            }
            // Clearing next makes the appended node the end of the chain, and the prev link set
            // above keeps it doubly linked.
            node._next = null;
        }

        /// <summary>
        /// Maps a stored GUID to a fresh instance of its edge class; an unknown GUID gives null.
        /// </summary>
        private static IEdge EdgeByGuid(Guid id) {
            if (id == EdgeAFacet.EdgeAFacetGuid) {
                return new EdgeAFacet();
            }
            if (id == EdgeAngle.EdgeAngleGuid) {
                return new EdgeAngle();
            }
            if (id == EdgeAngleArc.EdgeAngleArcGuid) {
                return new EdgeAngleArc();
            }
            if (id == EdgeCompleteGroove.EdgeCompleteGrooveGuid) {
                return new EdgeCompleteGroove();
            }
            if (id == EdgeCompleteRound.EdgeCompleteRoundGuid) {
                return new EdgeCompleteRound();
            }
            if (id == EdgeGroove.EdgeGrooveGuid) {
                return new EdgeGroove();
            }
            if (id == EdgeGrooveFacet.EdgeGrooveFacetGuid) {
                return new EdgeGrooveFacet();
            }
            if (id == EdgeGrooveFacet2.EdgeGrooveFacet2Guid) {
                return new EdgeGrooveFacet2();
            }
            if (id == EdgeGrooveOffset.EdgeGrooveOffsetGuid) {
                return new EdgeGrooveOffset();
            }
            if (id == EdgeLFacet.EdgeLFacetGuid) {
                return new EdgeLFacet();
            }
            if (id == EdgeLSlant.EdgeLSlantGuid) {
                return new EdgeLSlant();
            }
            if (id == EdgeProminent.EdgeProminentGuid) {
                return new EdgeProminent();
            }
            if (id == EdgeRabbet.EdgeRabbetGuid) {
                return new EdgeRabbet();
            }
            if (id == EdgeRabbetRound.EdgeRabbetRoundGuid) {
                return new EdgeRabbetRound();
            }
            if (id == EdgeRLFacet.EdgeRLFacetGuid) {
                return new EdgeRLFacet();
            }
            if (id == EdgeRound.EdgeRoundGuid) {
                return new EdgeRound();
            }
            if (id == EdgeSimple.EdgeSimpleGuid) {
                return new EdgeSimple();
            }
            if (id == EdgeSimpleHollow.EdgeSimpleHollowGuid) {
                return new EdgeSimpleHollow();
            }
            if (id == EdgeSlot.EdgeSlotGuid) {
                return new EdgeSlot();
            }
            if (id == EdgeTenon.EdgeTenonGuid) {
                return new EdgeTenon();
            }
            if (id == EdgeTenonOffset.EdgeTenonOffsetGuid) {
                return new EdgeTenonOffset();
            }
            if (id == NoParamEdge.NoParamEdgeGuid) {
                return new NoParamEdge();
            }
            return null;
        }

        private static void FillNodes(TreeNodeEdge parent, IEdge edge) {
            // An edge with no sub-edges adds nothing. For a group G holding leaf A and group H
            // with leaf C, this builds node G with children A and H, and H with child C: leaf
            // sub-edges are linked here, group sub-edges by the recursive call.
            List<IEdge> list = edge.AllEdges;
            if (list.Count == 0) return;
            TreeNodeEdge tn = new TreeNodeEdge(edge.Name);
            tn.EdgeObject = edge;
            for (int i = 0; i < list.Count; i++) {
                IEdge ieT = list[i];
                TreeNodeEdge tnChild = new TreeNodeEdge(ieT.Name);
                tnChild.EdgeObject = ieT;
                if (ieT.AllEdges.Count == 0) tn.addNode(tnChild);
                FillNodes(tn, ieT);
            }
            parent.addNode(tn);
        }

        private static void readTree(TreeNodeEdge tree, SupportClass.DataStream stream) {
            while (stream.ReadInt() != FOLDER_END) {
                // The GUID is peeked and the position restored, so edge.read starts at the
                // beginning of the record.
                long pos = stream.GetPosition();
                ulong l1 = stream.ReadULong();
                ulong l2 = stream.ReadULong();
                Guid id = CyteRel.bCAD4.bCAD.GuidFromUlongs(l1, l2);
                stream.SetPosition(pos);

                IEdge edge = EdgeByGuid(id);
                // An unknown GUID stops reading this level.
                if (edge == null) return;
                // A failed read skips the edge but keeps looping, so the stream must already sit
                // past the record.
                if (edge.read(stream)) {
                    FillNodes(tree, edge);
                }
                // The subtree written after the record is passed over, as FillNodes builds the
                // nodes from the edge itself.
                readTree(new TreeNodeEdge(), stream);
            }
        }

        /// <summary>
        /// Any exception while reading gives null rather than a partly built tree.
        /// </summary>
        public static TreeNodeEdge readTree(SupportClass.DataStream ms) {
            TreeNodeEdge tree = new TreeNodeEdge();
            try {
                readTree(tree, ms);
            }
            catch (Exception) {
                tree = null;
            }
            return tree;
        }

        protected internal static TreeNodeEdge readTree(string fileName) {
            SupportClass.File ms = null;
            TreeNodeEdge tree = new TreeNodeEdge();
            try {
                ms = SupportClass.File.OpenRead(fileName);
                long len = ms.Length;
                readTree(tree, (SupportClass.DataStream)ms);
            }
            catch (Exception) {
                tree = null;
            }
            finally {
                // The file is closed on both success and failure.
                if (ms != null) ms.Close();
            }
            return tree;
        }

        public virtual bool writeTree(IDataStream ms) {
            bool ret = true;
            try {
                writeTree(this, ms);
            }
            catch (Exception e) {
                // Errors are traced by type and message and reported as false; the stream may
                // already hold part of the tree.
                bCAD.traceMessage(e.GetType().FullName);
                bCAD.traceMessage(e.Message);
                ret = false;
            }
            return ret;
        }

        private static void writeTree(TreeNodeEdge tree, IDataStream stream) {
            // A node without children writes only the end marker. For a root with leaf children A
            // and B the stream is 0, A, END, 0, B, END, END.
            if (tree._child == null) {
                stream.WriteInt(FOLDER_END);
                return;
            }
            TreeNodeEdge child = tree._child;
            while (child != null) {
                stream.WriteInt(0);
                IEdge edge = child.EdgeObject;
                // Every child needs an EdgeObject here, since its write method is called directly.
                edge.write(stream);
                writeTree(child, stream);
                child = child._next;
            }
            stream.WriteInt(FOLDER_END);
        }

        /// <summary>
        /// return child with the index index.
        /// </summary>
        /// <param name="index">index of the child</param>
        /// <returns>the child with the index index</returns>
        public virtual TreeNodeEdge getNode(int index) {
            if (_child == null || index < 0)
                throw new IndexOutOfRangeException("Index of bound " + index);
            // Index 0 returns the first child; each further index steps once along the chain, and
            // running off the end throws, e.g. index 1 with a single child.
            TreeNodeEdge tn = _child._next;
            TreeNodeEdge repl = _child;
            int i = 0;
            while ((i < index) && (tn != null)) {
                repl = tn;
                tn = tn._next;
                i++;
            }
            if (i < index) throw new IndexOutOfRangeException("Index of bound " + index);
            return repl;
        }

        /// <summary>
        /// return child of node from path
        /// </summary>
        /// <param name="path">path</param>
        /// <returns>child of node from path</returns>
        public virtual TreeNodeEdge getNode(string[] path) {
            if (path == null || path.Length == 0) return null;
            TreeNodeEdge tn = this;
            // path[0] must name this node's own edge; each later entry is matched among the direct
            // children of the previous match.
            if (!tn.EdgeObject.Name.Equals(path[0])) return null;
            for (int i = 1; i < path.Length; i++) {
                tn = find(path[i], tn);
                if (tn == null) return null;
            }
            return tn;
        }

        public virtual TreeNodeEdge find(string name) {
            return find(name, this);
        }

        public virtual TreeNodeEdge find(string name, string[] path) {
            TreeNodeEdge tn = getNode(path);
            if (tn != null) return find(name, tn);
            return null;
        }

        private TreeNodeEdge find(string name, TreeNodeEdge node) {
            // Only direct children are searched, comparing their edge names; an empty or null name
            // finds nothing.
            if (node._child == null || string.IsNullOrEmpty(name)) return null;
            TreeNodeEdge tn = node._child;
            while (tn != null) {
                if (tn.EdgeObject.Name.Equals(name)) {
                    return tn;
                }
                tn = tn._next;
            }
            return null;
        }

        public static TreeNodeEdge findNode(System.Windows.Forms.TreeNode root, String name) {
            // Depth-first over the WinForms hierarchy, matching on Text and returning the first
            // hit; the result is cast, so every node matched there must be a TreeNodeEdge.
            System.Windows.Forms.TreeNode child = root.FirstNode;
            while (child != null) {
                if (child.Text.Equals(name))
                    return (TreeNodeEdge)child;
                else {
                    if (child.FirstNode != null) {
                        TreeNodeEdge node = findNode(child, name);
                        if (node != null)
                            return node;
                    }
                }
                child = child.NextNode;
            }
            return null;
        }
    }
}

/*
 * Supports the material tree editor: copying and pasting material subtrees, keeping usedCount
 * figures of referenced shared objects in step, deriving the selected node's category and folder
 * path, rebuilding and re-expanding branches after sorting, and checking numbers typed into edit
 * boxes. The TreeView treeViewMat mirrors the model m_materialTree, and each visual node's Tag
 * holds its MatTreeNode. Selecting a node runs setNodeIndex, which stores m_treePath and
 * m_nodeIndex and refills the measure-type combos. Copy and paste then use those two fields with
 * getMatTreeNode to find model nodes, so the selection must be processed before either runs. The
 * clipboard content stays in m_clipboard until the next copy replaces it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using drarebex.util;
using drarebex.ui;
using fo.material;

namespace CyteRel.Plugins.Furniture.MaterialEditor
{
	public partial class EditMaterial : Form
	{
		#region constructor

		#endregion constructor

		#region EditMethods

		/// <summary>
		/// Copies the selected node's model subtree into m_clipboard, finding it by its text under
		/// the current m_nodeIndex and m_treePath. Returns false when nothing is selected or the
		/// model node is not found, and leaves the clipboard untouched in those cases.
		/// </summary>
		private bool toClipboard()
		{
			if(treeViewMat.SelectedNode == null)
				return false;

			String name = treeViewMat.SelectedNode.Text;
			MatTreeNode copy = getMatTreeNode(m_nodeIndex, m_treePath, name);
			if(copy == null)
				return false;
			// Before the previous clipboard content is dropped, the usedCount of everything it
			// references is decremented.
			if(m_clipboard != null)
				updateVisualParam(m_clipboard);

			// A fresh node receives a deep copy, so later edits to the tree do not change what
			// will be pasted.
			m_clipboard = new MatTreeNode();
			copyMatTreeNode(copy, m_clipboard, true);
			m_clipboardNodeIndex = m_nodeIndex;

			m_canPaste = true;
			butPast.Enabled = true;
			return true;
		}

		/// <summary>
		/// Pastes m_clipboard at the selected node and expects both a selection and a non-null
		/// clipboard. Image index 2 marks a leaf (material or assortment). Pasting on a leaf
		/// inserts the copy beside it under the same parent, using m_treePath. Pasting on a folder
		/// appends the folder's text to the path and adds the copy as that folder's last child.
		/// </summary>
		private void fromClipboard()
		{
			TreeNode tn = treeViewMat.SelectedNode;
			int imgIdx = tn.ImageIndex;
			int idx = 0;
			String[] treePath;
			if(imgIdx == 2)
				treePath = m_treePath;
			else
				treePath = addStringToPath(tn);
			// A lookup by the clipboard's name inside the target folder detects a sibling that
			// already has that name. In that case only a warning is shown and nothing is pasted.
			MatTreeNode dest = getMatTreeNode(m_nodeIndex, treePath, m_clipboard.Data.Name);
			//check if there is the same material 
			if(dest != null) {
				MessageBox.Show(this, foStrings.IDS_ELEM_EXIST, foStrings.IDS_ERROR,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
			} else {
				// With a null name the lookup yields the node at treePath itself, which serves
				// below as the model container for the insertion.
				dest = getMatTreeNode(m_nodeIndex, treePath, null);
				TreeNode nodeCopy = new TreeNode(m_clipboard.Data.Name);
				// Materials and assortments get the leaf image 2. Any other content is shown as a
				// collapsed folder with image 0.
				if((m_clipboard.Data is MaterialProp) || (m_clipboard.Data is Assortment))
					setImageIndex(nodeCopy, 2);
				else
					setImageIndex(nodeCopy, 0);
				// Each paste works on its own copy, so the same clipboard can be pasted several
				// times. resetUsedCount is applied to that copy before it enters the tree.
				MatTreeNode materialNode = new MatTreeNode();
				copyMatTreeNode(m_clipboard, materialNode, true);
				resetUsedCount(materialNode);
				// createTree builds the child TreeNodes for the copy, and the Tag links the new
				// visual node to its model node.
				createTree(nodeCopy, materialNode);
				nodeCopy.Tag = materialNode;

				// The same index is used in the model and in the TreeView, so both keep their
				// children in the same order. For example, pasting on the child at Index 2 puts
				// the copy at position 2 and shifts the original to 3.
				if(imgIdx == 2) {
					idx = tn.Index;
					dest.insertNode(idx, materialNode);
					tn.Parent.Nodes.Insert(idx, nodeCopy);
					tn = tn.Parent.Nodes[idx];
				} else {
					// Folder target: the copy is appended in both the model and the view, and the
					// folder is expanded so the new entry is visible.
					dest.addNode(materialNode);
					tn.Expand();
					tn.Nodes.Add(nodeCopy);
					tn = nodeCopy;
				}
				treeViewMat.SelectedNode = tn;
			}
		}

		/**
		updateVisualParam
		\param[in] - material MaterialProp
		\param[in] - mode - false - remove, true - add
		\return none
		*/
		private void updateVisualParam(MaterialProp material, bool up)
		{
			// +1 when registering a use, -1 when releasing one. Each null reference is skipped,
			// while every listed operation and accessory material is adjusted.
			int alt = up ? 1 : -1;
			if(material.producer != null)
				material.producer.usedCount += alt;
			if(material.currency != null)
				material.currency.usedCount += alt;
			if(material.face != null)
				material.face.usedCount += alt;
			if(material.back != null)
				material.back.usedCount += alt;
			if(material.edge != null)
				material.edge.usedCount += alt;

			if(material.operation != null && material.operation.Count > 0) {
				foreach(AccOperationProp op in material.operation)
					op.operation.usedCount += alt;
			}
			if(material.accessoryMat != null && material.accessoryMat.Count > 0) {
				foreach(AccMaterialProp acm in material.accessoryMat)
					acm.material.usedCount += alt;
			}
		}

		/**
		updateVisualParam
		\param[in] - assortment - Assortment
		\param[in] - mode - false - remove, true - add
		\return none
		*/
		private void updateVisualParam(Assortment assortment, bool up)
		{
			// Same bookkeeping as the MaterialProp overload. SectionContour is changed through
			// methods that take a positive amount, so a release passes -alt, which is 1. Operation
			// and AccessoryMat are read without a null check and must be non-null.
			int alt = up ? 1 : -1;
			if(assortment.Producer != null)
				assortment.Producer.usedCount += alt;
			if(assortment.Currency != null)
				assortment.Currency.usedCount += alt;
			if(assortment.visualProp != null)
				assortment.visualProp.usedCount += alt;
			if(assortment.SectionContour != null) {
				if(alt > 0)
					assortment.SectionContour.increaseUsedCount(alt);
				else
					assortment.SectionContour.decreaseUsedCount(-alt);
			}
			List<AccOperationProp> ops = assortment.Operation;
			if(ops.Count > 0) {
				for(int i = 0; i < ops.Count; i++)
					ops[i].operation.usedCount += alt;
			}
			List<AccMaterialProp> acms = assortment.AccessoryMat;
			if(acms.Count > 0) {
				for(int i = 0; i < acms.Count; i++)
					acms[i].material.usedCount += alt;
			}
		}

		/**
		updateVisualParam
		\param[in] - matTreeNode - MatTreeNode
		\return none
		*/
		private void updateVisualParam(MatTreeNode matTreeNode)
		{
			// Always releases (false). A node without children processes its own Data. Otherwise
			// each direct child is handled, and the method recurses into children that are neither
			// materials nor assortments. A folder's own Data is not counted when it has children.
			int count = matTreeNode.getNodeCount();
			if(count == 0) {
				ListObject obj = matTreeNode.Data;
				if(obj is MaterialProp) {
					updateVisualParam((MaterialProp)obj, false);
				} else if(obj is Assortment) {
					updateVisualParam((Assortment)obj, false);
				}
			} else {
				for(MatTreeNode node = matTreeNode.FirstNode; node != null; node = node.NextNode) {
					ListObject obj = node.Data;
					if(obj is MaterialProp) {
						updateVisualParam((MaterialProp)obj, false);
					} else if(obj is Assortment) {
						updateVisualParam((Assortment)obj, false);
					} else {
						updateVisualParam(node);
					}
				}
			}
		}
		
		/// <summary>
		/// Maps a top-level view and a category folder name to a category index. Board: core 0,
		/// plane 1, edge 2. Profile: core 3, cover 4, assortment 5. Accessory: 6. Salon: 7. Unknown
		/// names under the board or profile views give -1, while the salon and accessory views and
		/// any other root throw.
		/// </summary>
		private int getNodeIndex(TreeNode root, String nodeName)
		{
			int nodeIndex = -1;
			if(root == m_materialView[0]) {
				if(nodeName.Equals(BOARD_CORE_MAT)) {
					nodeIndex = 0;
				} else if(nodeName.Equals(BOARD_PLANE_MAT)) {
					nodeIndex = 1;
				} else if(nodeName.Equals(BOARD_EDGE_MAT)) {
					nodeIndex = 2;
				}
			} else if(root == m_materialView[1]) {
				if(nodeName.Equals(ASSORTMENT)) {
					nodeIndex = 5;
				} else if(nodeName.Equals(PROFILE_CORE_MAT)) {
					nodeIndex = 3;
				} else if(nodeName.Equals(PROFILE_COVER_MAT)) {
					nodeIndex = 4;
				}
			} else if(root == m_materialView[2]) {
				if(nodeName.Equals(SALON_MAT)) {
					nodeIndex = 7;
				} else {
					throw new ApplicationException("Unknown salon node");
				}
			} else if(root == m_materialView[3]) {
				if(nodeName.Equals(ACCESSORYMAT)) {
					nodeIndex = 6;
				} else {
					throw new ApplicationException("Unknown accessorymat node");
				}
			} else {
				throw new ApplicationException("Unknown root node");
			}
			return nodeIndex;
		}

		private void setNodeIndex(TreeNode root, String nodeName)
		{
			// m_nodeIndex is overwritten before the early return, so an unmatched name leaves it
			// at -1 while the combo keeps its previous items. The combo is rebuilt only when the
			// category really changes.
			int temp = m_nodeIndex;
			m_nodeIndex = getNodeIndex(root, nodeName);
			if(temp == m_nodeIndex || m_nodeIndex == -1)
				return;

			// Assortments use the combo inside m_aCtrl, filled with measure table entries 1 and 3
			// through 6, five items in all.
			if(m_nodeIndex == 5) { // assortment
				this.m_aCtrl.cboMeasureType.BeginUpdate();
				this.m_aCtrl.cboMeasureType.Items.Clear();
				this.m_aCtrl.cboMeasureType.Items.Add(this.m_measureTable[1]);
				for(int i = 3; i < 7; i++)
					this.m_aCtrl.cboMeasureType.Items.Add(this.m_measureTable[i]);
				if(this.m_aCtrl.cboMeasureType.Items.Count > 0)
					this.m_aCtrl.cboMeasureType.SelectedIndex = 0;
				this.m_aCtrl.cboMeasureType.EndUpdate();
				return;
			}
			this.cboMeasureType.BeginUpdate();
			this.cboMeasureType.Items.Clear();
			// Profile core gets the same five entries. Every other category gets 1 through 6,
			// cover also gets 39, and accessory also gets 14 through 44 and 46 through 50.
			if(m_nodeIndex == 3) { // core section
				this.cboMeasureType.Items.Add(this.m_measureTable[1]);
				for(int i = 3; i < 7; i++)
					this.cboMeasureType.Items.Add(this.m_measureTable[i]);
			} else {
				for(int i = 1; i < 7; i++)
					this.cboMeasureType.Items.Add(this.m_measureTable[i]);
				if(m_nodeIndex == 4) // profile cover
					this.cboMeasureType.Items.Add(this.m_measureTable[39]);
				if(m_nodeIndex == 6) { // AccessoryMat
					for(int i = 14; i < 45; i++)
						this.cboMeasureType.Items.Add(this.m_measureTable[i]);
					for(int i = 46; i < 51; i++)
						this.cboMeasureType.Items.Add(this.m_measureTable[i]);
				}
			}

			// The first entry is selected so the combo never shows an empty choice after
			// refilling.
			if (this.cboMeasureType.Items.Count > 0)
				this.cboMeasureType.SelectedIndex = 0;
			this.cboMeasureType.EndUpdate();
		}

		/// <summary>
		/// Recomputes m_treePath and the category for a node. Example: for a node under board root
		/// &gt; core folder &gt; Oak, the path is [core, Oak] once the root name is dropped, so
		/// m_treePath[0], "core", selects index 0.
		/// </summary>
		private void setNodeIndex(TreeNode node)
		{
			bool isAcc = isAccRoot(node);
			m_treePath = getFullNodePath(node);
			TreeNode root = getRootNode(node);
			// For the accessory view the node itself is passed as the root that getNodeIndex
			// compares against.
			if(isAcc) {
				root = node;
			}
			int levelCount = m_treePath != null ? m_treePath.Length : 0;
			// For any node other than the board and profile views, a node without a path (a
			// top-level view or a category folder) uses its own text. A deeper node uses the first
			// path segment, which is its category folder.
			bool first = node != m_materialView[0] && node != m_materialView[1];
			if(first) {
				if(levelCount == 0) {
					this.setNodeIndex(root, node.Text);
				} else {
					this.setNodeIndex(root, m_treePath[0]);
				}
			} else {
				this.setNodeIndex(root, node.Text);
			}
		}

		/// <summary>
		/// Climbs Parent links until it reaches a top-level node, which may be the node itself.
		/// </summary>
		private TreeNode getRootNode(TreeNode treeNode)
		{
			TreeNode root = treeNode;
			TreeNode parent;

			while(null != (parent = root.Parent))
				root = parent;
			return root;
		}

		private string[] removeFirstStringFromPath(string[] path)
		{
			// Drops the first segment, so [a, b, c] becomes [b, c]. A null or single-element path
			// gives null, not an empty array.
			if(path == null || path.Length < 2)
				return null;
			string[] str = new String[path.Length - 1];
			for(int i = 0; i < str.Length; i++)
				str[i] = path[i + 1];
			return str;
		}

		/// <summary>
		/// Extends m_treePath by the node's text. For example, [core] and the folder "Oak" give
		/// [core, Oak], and a null m_treePath gives just [Oak].
		/// </summary>
		private string[] addStringToPath(TreeNode treeNode)
		{
			if(m_treePath == null) {
				string[] str = new String[1];
				str[0] = treeNode.Text;
				return str;
			}
			int size = m_treePath.Length;
			string[] path = new String[size + 1];
			int i = 0;
			for( ; i < size; i++)
				path[i] = m_treePath[i];
			path[i] = treeNode.Text;
			return path;
		}

		private string[] getFullNodePath(ContBase.ContourTreeNode node)
		{
			// Collects the Data.Name of every ancestor, root first, leaving out the node itself.
			// The first two names are then dropped, so ancestors A>B>C>D give [C, D], and two or
			// fewer ancestors give null.
			ArrayList tempPath = ArrayList.Synchronized(new ArrayList());
			node = node.Parent;
			while(node != null) {
				tempPath.Insert(0, node.Data.Name);
				node = node.Parent;
			}
			if(tempPath.Count <= 2)
				return null;
			string[] temp = new String[tempPath.Count - 2];
			for(int i = 0; i < temp.Length; i++)
				temp[i] = (String)tempPath[i + 2];
			return temp;
		}

		private string[] getFullNodePath(TreeNode treeNode, bool includeRoot)
		{
			// Collects ancestor texts root first, leaving out the node itself. Without includeRoot
			// only the board and profile root names are removed, so salon and accessory paths keep
			// their root text.
			List<String> tempPath = new List<String>();
			string[] path = null;
			TreeNode node = treeNode;

			if(node == null)
				return null;
			node = node.Parent;
			while(node != null) {
				tempPath.Insert(0, node.Text);
				node = node.Parent;
			}
			int count = tempPath.Count;
			if(count > 0) {
				int i = 0;
				if(!includeRoot) {
					// remove root node text
					if(tempPath[0].Equals(ROOT_BOARD_NAME) || tempPath[0].Equals(ROOT_PROFILE_MAT)) {
						i = 1;
					}
				}
				// Returns null when the only ancestor was a removed root. It also returns null
				// (path stays null) for a null or top-level node.
				if(count == i)
					return path;
				path = new String[count - i];
				for(int start = i; start < count; start++)
					path[start - i] = tempPath[start].ToString();
			}
			return path;
		}

		/// <summary>
		/// Example: for ROOT_BOARD_NAME &gt; core &gt; Oak &gt; node this returns [core, Oak].
		/// getFullNodePath(node, true) returns [ROOT_BOARD_NAME, core, Oak].
		/// </summary>
		private string[] getFullNodePath(TreeNode treeNode)
		{
			return getFullNodePath(treeNode, false);
		}

		#endregion EditMethods

		#region EventMethods

		private void setSelectedOperation()
		{
			// CopyTo always yields an array, so in effect the check below only tests for an empty
			// selection.
			ListViewItem[] selectedItems = new ListViewItem[lVOp.SelectedItems.Count];
			lVOp.SelectedItems.CopyTo(selectedItems, 0);
			if((selectedItems == null) || (selectedItems.Length == 0))
				return;

			// Only the first selected item counts. It is shown in listBoxOp only if an operation
			// in m_matOpList has the same ToString text.
			for(int i = 0; i < m_matOpList.Count; i++) {
				OperationProp op = (OperationProp)m_matOpList[i].operation;
				if(op != null && op.ToString().CompareTo(selectedItems[0].Text) == 0) {
					this.listBoxOp.SelectedItem = selectedItems[0].Text;
					break;
				}
			}
		}

		/// <summary>
		/// Searches direct children only and returns null for a missing or empty name or for a node
		/// without children.
		/// </summary>
		private TreeNode findNode(string name, TreeNode node)
		{
			if((node.FirstNode == null) || (name == null) || name.Length == 0)
				return null;

			for(TreeNode tn = node.FirstNode; tn != null; tn = tn.NextNode) {
				if(tn.Text.Equals(name))
					return tn;
			}
			return null;
		}

		/// <summary>
		/// Lays the edit box edtNorm over the given column of the selected row and returns that
		/// row's index, or -1 with no selection. The list view's location is converted from tab
		/// page coordinates to form coordinates so the overlay lines up.
		/// </summary>
		private int showNormEdit(ListView lv, TabPage tp, int column)
		{
			if(lv.SelectedItems.Count < 1)
				return -1;

			ListViewItem item = lv.SelectedItems[0];
			int index = item.Index;

			lv.EnsureVisible(index);

			//show edt_norm just above norm item
			Point po = this.PointToClient(tp.PointToScreen(lv.Location));

			int x = po.X + 2;
			int y = po.Y + 1;

			int width = 0;

			Rectangle firstColRect = lv.GetItemRect(index, ItemBoundsPortion.Label);
			Rectangle clientRect = lv.DisplayRectangle;
			width = lv.Columns[column].Width;

			// clip left side
			if(firstColRect.X + firstColRect.Width > 0 && firstColRect.X + firstColRect.Width < clientRect.Width) {
				// The label's right edge is where the next column begins. It is added only when
				// that edge lies inside the visible width.
				x += firstColRect.X + firstColRect.Width;
			}
			// Centres the box on the row. For example, a 20-pixel box over a 16-pixel row moves up
			// 2 pixels.
			y += firstColRect.Y - (this.edtNorm.Height - firstColRect.Height) / 2;

			// clip right side
			if(x + width > clientRect.Width || (firstColRect.X + firstColRect.Width) + lv.Columns[1].Width < 0) {
				width = clientRect.Width - x + lv.Left;
			}

			// clip left side
			else if(firstColRect.X + firstColRect.Width < 0) {
				width += firstColRect.X + firstColRect.Width;
			}
			string text = item.SubItems[column].Text;
			this.edtNorm.Width = width;
			this.edtNorm.Location = new Point(x, y);
			this.edtNorm.Text = text;
			this.edtNorm.SelectAll();
			this.edtNorm.Visible = true;
			this.edtNorm.Focus();

			return index;
		}

		/// <summary>
		/// Loads an operation into the operation tab and selects the list item whose text equals
		/// the operation name, deselecting all others.
		/// </summary>
		private void setOperation(OperationProp op)
		{
			this.edtNameOp.Text = op.Name;
			this.edtCodeOp.Text = op.code;
			this.edtCommentOp.Text = op.comments;
			this.cboMeasureTypeOp.SelectedItem =
				(MeasureType)m_measureTable[op.measure];
			this.edtPriceOp.Text = Round.round(op.price, 2);
			// The currency combo is set only when m_dataOp has a currency; otherwise it keeps its
			// current selection.
			if(m_dataOp.currency != null)
				this.cboCurrencyOp.SelectedItem = op.currency;
			// mark item in list
			for(int i = 0; i < this.lVOp.Items.Count; i++) {
				if(op.Name.CompareTo(this.lVOp.Items[i].Text) == 0) {
					this.lVOp.Items[i].Selected = true;
				} else {
					this.lVOp.Items[i].Selected = false;
				}
			}
		}

		/// <summary>
		/// Rebuilds one top-level branch from the model after sorting and swaps it in at the same
		/// position. The old branch and the selection are captured first because they are detached
		/// by the swap. The old branch is used to copy its expansion state, and the selection is
		/// found again by path.
		/// </summary>
		private void setMaterialTreeAfterSort(int index)
		{
			TreeNode tn = this.treeViewMat.Nodes[index];
			TreeNode selNode = treeViewMat.SelectedNode;
			m_materialView[index] = this.createTree(this.m_materialTree, index);
			this.treeViewMat.BeginUpdate();
			this.treeViewMat.Nodes[index].Remove();
			this.treeViewMat.Nodes.Insert(index, this.m_materialView[index]);
			expandAfterSort(m_materialView[index], tn);
			if(tn.ImageIndex == 1)
				this.m_materialView[index].Expand();
			selectNode(this.treeViewMat, selNode);
			treeViewMat.EndUpdate();
		}

		/// <summary>
		/// For each given category index, sort is called on the first child of that model node, and
		/// includeChild is passed through.
		/// </summary>
		private void sortTreeItemsIdx(int[] idx, bool includeChild)
		{
			MatTreeNode tn;

			foreach(int t in idx) {
				tn = m_materialTree.getNode(t).FirstNode;
				if(tn != null) {
					tn.sort(includeChild);
				}
			}
		}

		private TreeNode findNode(TreeView tv, string name)
		{
			// Scans top-level nodes only; the tree must have at least one node, because Nodes[0]
			// is read.
			for(TreeNode tn = tv.Nodes[0]; tn != null; tn = tn.NextNode) {
				if(tn.Text.Equals(name))
					return tn;
			}
			return null;
		}

		private TreeNode findNode(TreeNode node, string name)
		{
			// Accepting null lets chained lookups pass null through when an earlier path segment
			// was not found.
			if(node == null)
				return null;
			TreeNode tn = node.FirstNode;
			int count = node.GetNodeCount(false);
			for(int i = 0; i < count; i++) {
				if(tn.Text.Equals(name))
					return tn;
				tn = tn.NextNode;
			}
			return null;
		}

		/// <summary>
		/// The first path segment is matched among top-level nodes, and each later segment among
		/// the children of the previous match. The name is then looked up in the last node.
		/// </summary>
		private TreeNode findNode(TreeView tv, string[] path, string name)
		{
			TreeNode tn;
			if(path == null || path.Length == 0) {
				tn = findNode(tv, name);
			} else {
				tn = findNode(tv, path[0]);
				for(int i = 1; i < path.Length; i++)
					tn = findNode(tn, path[i]);
				tn = findNode(tn, name);
			}
			return tn;
		}

		private void selectNode(TreeView tv, string[] path, string name)
		{
			TreeNode tn = findNode(tv, path, name);
			if(tn != null) {
				tv.SelectedNode = tn;
				tn.EnsureVisible();
			}
		}

		private void selectNode(TreeView tv, TreeNode nodeCopy)
		{
			if(nodeCopy == null)
				return;
			// includeRoot is true because the lookup starts at the TreeView's top level, so the
			// root text must be the first segment.
			string[] path = this.getFullNodePath(nodeCopy, true);
			selectNode(tv, path, nodeCopy.Text);
		}

		/// <summary>
		/// Walks the old branch and finds each child by text in the new one, recursing so that
		/// every nested level is covered. A child is expanded where its old counterpart had image
		/// 1, the expanded image set by beforeExpand. With duplicate names the first match is used.
		/// </summary>
		private void expandAfterSort(TreeNode nodeNew, TreeNode nodeOld)
		{
			TreeNode tn = nodeOld.FirstNode;
			int count = nodeOld.GetNodeCount(false);
			for(int i = 0; i < count; i++) {
				TreeNode temp = findNode(nodeNew, tn.Text);
				if(temp != null) {
					expandAfterSort(temp, tn);
					if(tn.ImageIndex == 1)
						temp.Expand();
				}
				tn = tn.NextNode;
			}
		}

		private void expandByOriginal(TreeNode nodeNew, TreeNode nodeOld)
		{
			// Unlike expandAfterSort, this also restores the expansion of the given node itself.
			if(nodeOld.ImageIndex == 1)
				nodeNew.Expand();
			expandAfterSort(nodeNew, nodeOld);
		}
	
		#endregion EventMethods

		#region Events

		/**
		 * after leaving the text box store the entered value,
		 * or restore the previous one / mark the error
		 */
		private void edt_leave_MatProp(TextBox edt, String text, MaterialProp data)
		{
			// Validates a material field. Values accepted: price >= 0 (2 decimals), overdraft >= 1
			// (3), density > 5e-06 (5), thickness > 0.05 in mode 0 or >= 0 otherwise (2), length
			// and width > 0.05 (1). An accepted value is stored, shown rounded and its error is
			// cleared. For example, density 0.000001 is rejected.
			bool isChanged = false;
			int precision = 1;
			int focus = this.tabCtrl.SelectedIndex;
			ArithmeticParser parser = new ArithmeticParser();
			// ArithmeticParser returns NaN for text it cannot parse, and NaN skips every
			// assignment.
			double d = parser.Parse(text);
			
			if(!Double.IsNaN(d)) {
				if(d >= 0.0) {
					if(edt == this.edtPrice) {
						data.price = d;
						precision = 2;
						isChanged = true;
					} else if(edt == this.edtOverD && d >= 1.0) {
						data.overdraft_koef = d;
						precision = 3;
						isChanged = true;
					} else if(edt == this.edtDensity && d > 5e-06) {
						data.density = d;
						precision = 5;
						isChanged = true;
					}
				}
				// Thickness is checked outside the d >= 0 block because its lower bound depends on
				// m_mode.
				if(edt == this.edtThickness) {
					precision = 2;
					if(m_mode == 0) {
						if(d > 0.05) {
							isChanged = true;
							data._t = d;
						}
					} else {
						if(d >= 0.0) {
							isChanged = true;
							data._t = d;
						}
					}
				
				} else if(d > 0.05) {
					if(edt == this.edtLen) {
						data._a = d;
						isChanged = true;
					} else if(edt == this.edtWidth) {
						data._b = d;
						isChanged = true;
					}
				}
				if(isChanged) {
					edt.Text = Round.round(d, precision);
					this.errorProvider.SetError(edt, String.Empty);
				}
			}
			String error = String.Empty;
			// When the value is rejected and the current tab is not the first one, the stored
			// value is written back to the box. On the first tab, focus stays in the box and an
			// error is attached instead.
			if(isChanged == false) {
				if(edt == this.edtPrice && focus != 0) {
					this.edtPrice.Text = Round.round(data.price, 2);
					return;
				}

				if(edt == this.edtLen && focus != 0) {
					this.edtLen.Text = Round.round(data._a, 1);
					return;
				}

				if(edt == this.edtWidth && focus != 0) {
					this.edtWidth.Text = Round.round(data._b, 1);
					return;
				}

				if(edt == this.edtThickness && focus != 0) {
					this.edtThickness.Text = Round.round(data._t, 2);
					return;
				}

				if(edt == this.edtDensity && focus != 0) {
					this.edtDensity.Text = Round.round(data.density, 5);
					return;
				}

				if(edt == this.edtOverD && focus != 0) {
					this.edtOverD.Text = Round.round(data.overdraft_koef, 3);
					return;
				}

				// The message adds the bound to IDS_ENTER_VALUE_BIGGER. For price, overdraft and
				// mode-0 thickness, ID_OR_EQUAL is inserted before the number.
				error = foStrings.IDS_ENTER_VALUE_BIGGER;
				if(edt == this.edtPrice) {
					error = error + foStrings.ID_OR_EQUAL + Round.round(0.0, 2) + '.';

				} else if(edt == this.edtDensity) {
					error += Round.round(0.0, 5) + '.';

				} else if(edt == this.edtThickness && m_mode == 0) {
					error = error + foStrings.ID_OR_EQUAL + Round.round(0.0, 2) + '.';

				} else if(edt == this.edtOverD) {
					error = error + foStrings.ID_OR_EQUAL + Round.round(1.0, 3) + '.';

				} else {
					error = error + Round.round(0.0, 1) + '.';

				}
				this.ActiveControl = edt;
				this.errorProvider.SetError(edt, error);
			}
		}

		/// <summary>
		///  after leaving the text box store the entered value,
		///  or restore the previous one / report the error
		/// </summary>
		private void edt_leave_Assortment(TextBox edt, String text, Assortment data)
		{
			// Same checks as the material version for price, overdraft, density and length, but
			// without a tab check. Errors appear in a message box instead of the error provider.
			bool isChanged = false;
			int precision = 1;
			ArithmeticParser parser = new ArithmeticParser();
			double d = parser.Parse(text);
			if(!Double.IsNaN(d)) {
				if(d >= 0.0) {
					if(edt == m_aCtrl.edtPrice) {
						data.Price = d;
						precision = 2;
						isChanged = true;
					} else if(edt == m_aCtrl.edtOverD && d >= 1.0) {
						data.OverdraftKoef = d;
						precision = 3;
						isChanged = true;
					} else if(edt == m_aCtrl.edtDensity && d > 5e-06) {
						data.Density = d;
						precision = 5;
						isChanged = true;
					}
				}
				if(d > 0.05 && edt == m_aCtrl.edtLen) {
					data.Len = d;
					isChanged = true;
				}
				if(isChanged) {
					edt.Text = Round.round(d, precision);
				}
			}
			if(isChanged == false) {
				if(edt == this.m_aCtrl.edtPrice) {
					this.m_aCtrl.edtPrice.Text = Round.round(data.Price, 2);
					return;
				}

				if(edt == this.edtLen) {
					this.m_aCtrl.edtLen.Text = Round.round(data.Len, 1);
					return;
				}

				if(edt == this.m_aCtrl.edtDensity) {
					this.m_aCtrl.edtDensity.Text = Round.round(data.Density, 5);
					return;
				}

				if(edt == this.m_aCtrl.edtOverD) {
					this.m_aCtrl.edtOverD.Text = Round.round(data.OverdraftKoef, 3);
					return;
				}

				String error = foStrings.IDS_ENTER_VALUE_BIGGER;
				if(edt == this.m_aCtrl.edtPrice) {
					error = error + foStrings.ID_OR_EQUAL + Round.round(0.0, 2) + '.';

				} else if(edt == this.m_aCtrl.edtDensity) {
					error += Round.round(0.0, 5) + '.';

				} else if(edt == this.m_aCtrl.edtOverD) {
					error = error + foStrings.ID_OR_EQUAL + Round.round(1.0, 3) + '.';

				} else {
					error = error + Round.round(0.0, 1) + '.';
				}

				// Focus returns to the assortment control with the text selected, so the user can
				// correct it after closing the message.
				this.ActiveControl = this.m_aCtrl;
				edt.SelectAll();
				MessageBox.Show(this, error,
					foStrings.IDS_ERROR, MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
			}
		}

		private void edt_leave(object source, System.EventArgs e)
		{
			// Chooses the validator from the type of _data; for any other type the leave event
			// does nothing.
			TextBox edt = (TextBox)source;
			String text = edt.Text;
			if(_data is MaterialProp) {
				this.edt_leave_MatProp(edt, text, (MaterialProp)_data);
			} else if(_data is Assortment) {
				this.edt_leave_Assortment(edt, text, (Assortment)_data);
			}
		}

		private void edtPriceOp_leave(object source, System.EventArgs e)
		{
			TextBox edt = source as TextBox;
			if(edt == null)
				return;
			String text = edt.Text;
			int focus = this.tabCtrl.SelectedIndex;
			ArithmeticParser parser = new ArithmeticParser();
			// Only a strictly positive parsed price is stored. Anything else keeps the old
			// m_dataOp.price, and the box text is left as typed.
			double d = parser.Parse(text);
			if(!Double.IsNaN(d)) {
				if(d > 0.0) {
					if(edt == edtPriceOp) {
						m_dataOp.price = d;
					}
				}
			}
		}

		private void butProdEdit_click(object source, System.EventArgs e)
		{
			// The dialog is created once and reused. After it closes, both producer combos are
			// refilled from _producerList, the same list given to the dialog.
			if(m_editProducer == null) {
				m_editProducer = new EditProducer(this);
				m_editProducer.setItemList(_producerList);
			}
			m_editProducer.ShowDialog(this);
			updateCbo(this.cboProducer, this._producerList, true);
			updateCbo(this.m_aCtrl.cboProducer, this._producerList, true);
		}

		private void butCurEdit_click(object source, System.EventArgs e)
		{
			// Same lazy reuse as the producer dialog. All three currency combos are refilled
			// afterwards.
			if(m_editCurrency == null) {
				m_editCurrency = new EditCurrency(this);
				m_editCurrency.setItemList(_currencyList);
			}
			m_editCurrency.ShowDialog(this);
			updateCbo(this.cboCurrency, this._currencyList, true);
			updateCbo(this.cboCurrencyOp, this._currencyList, true);
			updateCbo(this.m_aCtrl.cboCurrency, this._currencyList, true);
		}

		private void butAddVisual_click(object source, System.EventArgs e)
		{
			// The selected node and a copy of the current data are kept before the edit fields are
			// saved. Closing with Retry lets the caller tell this exit apart from OK and Cancel.
			this._editNode = this.treeViewMat.SelectedNode;
			this._editMatNode = this._data.Copy();
			this.OnSaveEditFields();
			this.DialogResult = DialogResult.Retry;
			this.Close();
		}

		#endregion Events
		#region TreeEvents

		private void treeViewMat_beforeExpand(object source,
			System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			// Image 1 marks an expanded node and image 0 a collapsed one; expandAfterSort reads
			// these to restore state after a rebuild.
			setImageIndex(e.Node, 1);
		}

		private void treeViewMat_beforeCollapse(object source,
			System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			setImageIndex(e.Node, 0);
		}

		private bool isSalonRoot(TreeNode node)
		{
			return node == m_materialView[2];
		}

		private bool isSalonParent(TreeNode node, bool all)
		{
			// The salon root itself counts only when all is true; any other node counts when its
			// top-level ancestor is the salon root.
			if(isSalonRoot(node))
				return all;
			TreeNode root = getRootNode(node);
			return isSalonRoot(root);
		}

		private bool isAccRoot(TreeNode node)
		{
			return node == m_materialView[3];
		}

		private bool isAccParent(TreeNode node)
		{
			// Unlike isSalonParent, the accessory root itself always counts.
			if(isAccRoot(node))
				return true;
			TreeNode root = getRootNode(node);
			return isAccRoot(root);
		}

		#endregion TreeEvents
		#region Mode

		private void treeViewMat_beforeSelect(object source,
			System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			// Suspending and resuming without layout, then calling PerformLayout, forces one
			// layout pass before the selection changes.
			this.SuspendLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/**
		 * show the assortment control for the assortment mode
		 * and hide it for all other modes
		 * @param mode - current node index
		 */
		private void setAssortmentControlVis(int mode)
		{
			// The mode is the category index from getNodeIndex. Only assortments (5) show m_aCtrl,
			// brought in front of the other controls.
			switch(mode) {
				case 5 : //assortment
					this.m_aCtrl.Visible = true;
					m_aCtrl.BringToFront();
					break;
				default :
					this.m_aCtrl.Visible = false;
					break;
			}
		}

		#region Overrides

		/// <summary>
		///   Clears and disables an unused text box
		/// </summary>
		/// <param name="txt">The text box</param>
		private void controlUnused(TextBox txt)
		{
			// Clearing before disabling keeps old values from showing in a field that does not
			// apply.
			txt.Clear();
			txt.Enabled = false;
		}



		#endregion Overrides
		#endregion Mode
	}
}

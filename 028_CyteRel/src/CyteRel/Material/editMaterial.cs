/*
 * Backs the material-editing dialog by keeping the WinForms tree view treeViewMat in step with a
 * parallel MatTreeNode data tree (m_materialTree). The selected node is tracked through m_treePath
 * and m_nodeIndex, and m_nodeIndex decides which measure types the combo boxes offer. Copy and
 * paste deep-clone a subtree into m_clipboard and adjust usedCount reference counters on the
 * producers, currencies, operations and other objects the materials point to. Leave handlers parse
 * numeric edit boxes, enforce per-field minimums, and write to the current MaterialProp or
 * Assortment, or else restore or report the value. Lookup helpers find nodes by text along a path
 * and reapply expansion after a re-sort.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using bCAD.HostMgd.ApplicationServices;
using bCAD.EditorInput;
using bCAD.Runtime;
using CyteRel.Plugins.Furniture;
using CyteRel.Plugins;
using CyteRel.Material;
using System.Security.Cryptography;
using drarebex;
using drarebex.util;
using CyteRel.Controls;
using fo;
using fo.material;
using MatPropType = CyteRel.Plugins.Plugin_ID.MatPropType;
using DrawMode = CyteRel.Plugins.Plugin_ID.DrawMode;
using MouseButns = CyteRel.Plugins.Plugin_ID.MouseButns;
using PointType = CyteRel.Plugins.Plugin_ID.PointType;
using MatrixType = CyteRel.Plugins.Plugin_ID.MatrixType;
using ClipBoardType = CyteRel.Plugins.Plugin_ID.ClipBoardType;
using Util = CyteRel.Plugins.Plugin_ID.Util;
using StateProp = CyteRel.Plugins.Plugin_ID.StateProp;
using TypeProp = CyteRel.Plugins.Plugin_ID.TypeProp;
using TextureMapType = CyteRel.Plugins.Plugin_ID.TextureMapType;
using ErrorEditString = CyteRel.Plugins.Plugin_ID.ErrorEditString;
using PropType = CyteRel.Plugins.Plugin_ID.PropType;
using CyteRel.Plugins.Furniture;

namespace CyteRel.Material {
public partial class EditMaterial : Form {

	/// <summary>
	/// Takes the first selected row of lVAcc and reads m_accMatList at the same index, so the list
	/// view order must match that list. It walks the material's path by node text down from the
	/// first root of treeViewMatAcc, then looks for the material's name under the result. It
	/// expands every ancestor of the match and selects it.
	/// </summary>
	private void selectAccTreeNode() {
		ListViewItem[] sel = new ListViewItem[lVAcc.SelectedItems.Count];
		lVAcc.SelectedItems.CopyTo(sel, 0);
		if(sel == null || sel.Length == 0)
			return;
		int i = sel[0].Index;
		var aMat = m_accMatList[i];
		string[] path = aMat.path;
		TreeNode node = treeViewMatAcc.Nodes[0];
		if(path != null) {
			for(int j = 0; j < path.Length; j++) {
				node = findNode(path[j], node);
				if(node == null)
					break;
			}
		}
		// If a path segment is missing, node is null and nothing changes. If only the final name
		// is missing, tmpNode is null and the tree's selection is cleared.
		if(node != null) {
			node = findNode(aMat.material.Name, node);
			TreeNode tmpNode = node;
			while(node != null) {
				node.Expand();
				node = node.Parent;
			}
			treeViewMatAcc.SelectedNode = tmpNode;
		}
	}
		
	/// <summary>
	/// Zeroes usedCount on this node and, recursively, on every descendant.
	/// </summary>
	private void resetUsedCount(MatTreeNode node) {
		node.Data.usedCount = 0;
		for(MatTreeNode child = node.FirstNode; child != null; child = child.NextNode) {
			resetUsedCount(child);
		}
	}

	/// <summary>
	/// Deep-copies a subtree. Each node's data goes through its copy constructor, and children are
	/// appended in their original order. For MaterialProp and Assortment data, the copy also moves
	/// the counters of the referenced objects by +1 (up true) or -1 (up false).
	/// </summary>
	private void copyMatTreeNode(MatTreeNode from, MatTreeNode to, bool up) {
		ListObject d = from.Data;
		if(d is MaterialProp) {
			d = new MaterialProp((MaterialProp)d);
			updateVisualParam((MaterialProp)d, up);
		} else
		if(d is Assortment) {
			d = new Assortment((Assortment)d);
			updateVisualParam((Assortment)d, up);
		} else {
			d = new ListObject(d);
		}
		to.Data = d;
		for(MatTreeNode child = from.FirstNode; child != null; child = child.NextNode) {
			MatTreeNode newNode = new MatTreeNode();
			to.addNode(newNode);
			copyMatTreeNode(child, newNode, up);
		}
	}

	/// <summary>
	/// Looks up the data node matching the selected view node under the current path and group. It
	/// returns false when there is none. Otherwise it clones that node into a fresh clipboard,
	/// which raises the counters so held references count as uses, records the source group, and
	/// enables paste.
	/// </summary>
	private bool toClipboard() {
		string nodeName = treeViewMat.SelectedNode.Text;
		MatTreeNode node = getMatTreeNode(m_nodeIndex, m_treePath, nodeName);
		if(node == null) {
			return false;
		}
		//clear old clipboard
		if(m_clipboard != null)
			updateVisualParam(m_clipboard);
		m_clipboard = new MatTreeNode();
		copyMatTreeNode(node, m_clipboard, true);
		m_clipboardNodeIndex = m_nodeIndex;
		m_canPaste = true;
		butPast.Enabled = true;
		return true;
	}
	
	/// <summary>
	/// Pastes a further clone of the clipboard. When a leaf (key image) is selected, the clone goes
	/// in as its sibling, in the folder given by m_treePath. When a folder is selected, the clone
	/// goes inside it, with the path extended by the folder's text. An existing entry with the same
	/// name blocks the paste and shows a warning.
	/// </summary>
	private void fromClipboard() {
		TreeNode sel1 = treeViewMat.SelectedNode;
		
		int sel1ImgIdx = sel1.ImageIndex;
		int j = 0;
		string[] path;
		if(sel1ImgIdx == DataTree.keyImgIdx) {
			path = m_treePath;
		} else {
			path = addStringToPath(sel1);
		}
		// Querying by the clipboard's name detects duplicates. The second call with a null name is
		// then used as the destination container that receives the new node.
		MatTreeNode addedNode = getMatTreeNode(m_nodeIndex, path, m_clipboard.Data.Name);
		if(addedNode == null) {
			addedNode = getMatTreeNode(m_nodeIndex, path, null);
			TreeNode clNode = new TreeNode(m_clipboard.Data.Name);
			if(m_clipboard.Data is MaterialProp || m_clipboard.Data is Assortment) {
				setImageIndex(clNode, DataTree.keyImgIdx);
			} else {
				setImageIndex(clNode, DataTree.folderImgIdx);
			}
			MatTreeNode tmp = new MatTreeNode();
			copyMatTreeNode(m_clipboard, tmp, true);
			// The clone starts with zero use counts of its own, while copyMatTreeNode has still
			// raised the counters of everything it references.
			resetUsedCount(tmp);
			createTree(clNode, tmp);
			clNode.Tag = tmp;
			// Example: with the selected leaf at index 2, both the data node and the view node are
			// inserted at index 2, the old leaf shifts to 3, and the selection moves to the new
			// node.
			if(sel1ImgIdx == DataTree.keyImgIdx) {
				j = sel1.Index;
				addedNode.insertNode(j, tmp);
				sel1.Parent.Nodes.Insert(j, clNode);
				sel1 = sel1.Parent.Nodes[j];
			} else {
				addedNode.addNode(tmp);
				sel1.Expand();
				sel1.Nodes.Add(clNode);
				sel1 = clNode;
			}
			treeViewMat.SelectedNode = sel1;
		}
		else {
			System.Windows.Forms.MessageBox.Show(this, foStrings.IDS_ELEM_EXIST, foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
	}

	/// <summary>
	/// Applies k = +1 (up) or -1 to usedCount on every non-null object the material references:
	/// producer, currency, face, back, edge, each operation entry and each accessory material.
	/// Calling it with true and then false leaves the counts unchanged.
	/// </summary>
	private void updateVisualParam(MaterialProp material, bool up) {
		int k = up ? 1 : -1;
		if(material.producer != null)
			material.producer.usedCount += k;
		if(material.currency != null)
			material.currency.usedCount += k;
		if(material.face != null)
			material.face.usedCount += k;
		if(material.back != null)
			material.back.usedCount += k;
		if(material.edge != null)
			material.edge.usedCount += k;
		if(material.operation != null) {
			if(material.operation.Count > 0) {
				foreach(var param in material.operation)
					((ListObject)param.operation).usedCount += k;
			}
		}
		if(material.accessoryMat != null) {
			if(material.accessoryMat.Count > 0) {
				foreach(var param in material.accessoryMat)
					((ListObject)param.material).usedCount += k;
			}
		}
	}

	/// <summary>
	/// Same as the MaterialProp overload, but the section contour takes a positive amount through
	/// its increase or decrease method. Operation and AccessoryMat are read without a null check,
	/// so both lists must exist.
	/// </summary>
	private void updateVisualParam(Assortment assortment, bool up) {
		int k = up ? 1 : -1;
		if(assortment.Producer != null)
			assortment.Producer.usedCount += k;
		if(assortment.Currency != null)
			assortment.Currency.usedCount += k;
		if(assortment.visualProp != null)
			assortment.visualProp.usedCount += k;
		if(assortment.getSectionContour() != null) {
			if(k > 0)
				assortment.getSectionContour().increaseUsedCount(k);
			else
				assortment.getSectionContour().decreaseUsedCount(-k);
		}
		var operation = assortment.Operation;
		if(operation.Count > 0) {
			for(int i = 0; i < operation.Count; i++)
				((ListObject)operation[i].operation).usedCount += k;
		}
		var acc = assortment.AccessoryMat;
		if(acc.Count > 0) {
			for(int i = 0; i < acc.Count; i++)
				((ListObject)acc[i].material).usedCount += k;
		}
	}

	/// <summary>
	/// Only decrements, and is used to release the old clipboard. A childless node releases its own
	/// data. Otherwise each MaterialProp or Assortment child is released directly, and any other
	/// child is treated as a folder and recursed into. A folder's own data is never counted.
	/// </summary>
	private void updateVisualParam(MatTreeNode matTreeNode) {
		int i = matTreeNode.getNodeCount();
		if(i == 0) {
			var data = matTreeNode.Data;
			if(data is MaterialProp) {
				updateVisualParam((MaterialProp)data, false);
			} else if(data is Assortment) {
				updateVisualParam((Assortment)data, false);
			}
		} else {
			for(MatTreeNode child = matTreeNode.FirstNode; child != null; child = child.NextNode) {
				var data = child.Data;
				if(data is MaterialProp) {
					updateVisualParam((MaterialProp)data, false);
				} else if(data is Assortment) {
					updateVisualParam((Assortment)data, false);
				} else {
					updateVisualParam(child);
				}
			}
		}
	}

	/// <summary>
	/// Maps a group name directly under one of the four roots in m_materialView to an integer id.
	/// Unknown names under the board or profile roots give -1. Unknown names under the salon or
	/// accessory roots throw, and so does a root that is not among the four.
	/// </summary>
	private int getNodeIndex(TreeNode root, string nodeName) {
		int k = -1;
		if(root == m_materialView[0]) {
			if(nodeName.Equals(BOARD_CORE_MAT))
				k = (int)BoardIDs.BOARD;
			else if(nodeName.Equals(BOARD_PLANE_MAT))
				k = (int)BoardIDs.PLANE;
			else if(nodeName.Equals(BOARD_EDGE_MAT))
				k = (int)BoardIDs.EDGE;
		} else if(root == m_materialView[1]) {
			if(nodeName.Equals(ASSORTMENT))
				k = (int)ProfileIDs.ASSORT;
			else if(nodeName.Equals(PROFILE_CORE_MAT))
				k = (int)ProfileIDs.PROFILE;
			else if(nodeName.Equals(PROFILE_COVER_MAT))
				k = (int)ProfileIDs.PROFILE_COVER;
		} else if(root == m_materialView[2]) {
			if(nodeName.Equals(SALON_MAT))
				k = (int)SalonIDs.SALON;
			else throw new ApplicationException("Unknown salon node");
		} else if(root == m_materialView[3]) {
			if(nodeName.Equals(ACCESSORYMAT))
				k = (int)AccessoryMatIDs.ACCESSORYMAT;
			else throw new ApplicationException("Unknown accessorymat node");
		} else throw new ApplicationException("Unknown root node");
		return k;
	}
	
	/// <summary>
	/// Stores the new group index. The measure combos are refilled only when the index changed and
	/// is valid, so reselecting within the same group keeps the current choice. BeginUpdate and
	/// EndUpdate suppress redraw while the items are replaced.
	/// </summary>
	private void setNodeIndex(TreeNode root, string nodeName) {
		int mode = m_nodeIndex;
		m_nodeIndex = getNodeIndex(root, nodeName);
		if(mode == this.m_nodeIndex || this.m_nodeIndex == -1)
			return;
		// Assortments use the combo on the assortment control, filled with table entries 1 and 3
		// to 6. Every other group refills the main combo.
		if(m_nodeIndex == (int)ProfileIDs.ASSORT) {
			m_aCtrl.cboMeasureType.BeginUpdate();
			m_aCtrl.cboMeasureType.Items.Clear();
			m_aCtrl.cboMeasureType.Items.Add(m_measureTable[1]);
			for(int i = 3; i < 7; i += 1) {
				m_aCtrl.cboMeasureType.Items.Add(m_measureTable[i]);
			}
			if(m_aCtrl.cboMeasureType.Items.Count > 0)
				m_aCtrl.cboMeasureType.SelectedIndex = 0;
			m_aCtrl.cboMeasureType.EndUpdate();
		} else {
			cboMeasureType.BeginUpdate();
			cboMeasureType.Items.Clear();
			if(m_nodeIndex == (int)ProfileIDs.PROFILE) {
				cboMeasureType.Items.Add(m_measureTable[1]);
				for(int i = 3; i < 7; i += 1) {
					cboMeasureType.Items.Add(m_measureTable[i]);
				}
			} else {
				// Non-profile groups get entries 1 to 6. Profile cover adds entry 39, and
				// accessory materials add entries 14 to 44.
				for(int i = 1; i < 7; i += 1) {
					cboMeasureType.Items.Add(m_measureTable[i]);
				}
				if(m_nodeIndex == (int)ProfileIDs.PROFILE_COVER)
					cboMeasureType.Items.Add(m_measureTable[39]);
				if(m_nodeIndex == (int)AccessoryMatIDs.ACCESSORYMAT)
					for(int i = 14; i < 45; i += 1) {
						cboMeasureType.Items.Add(m_measureTable[i]);
					}
			}
			if(cboMeasureType.Items.Count > 0)
				cboMeasureType.SelectedIndex = 0;
			cboMeasureType.EndUpdate();
		}
	}

	/// <summary>
	/// Derives the group from the node's position. The four root nodes and the group nodes have an
	/// empty path, so their own text is used. Deeper nodes use the first path element. Example: a
	/// leaf under board root, then group G, then folder F has m_treePath [G, F] and resolves to G.
	/// </summary>
	private void setNodeIndex(TreeNode node) {
		m_treePath = getFullNodePath(node);
		TreeNode root = getRootNode(node);
		int len = m_treePath != null ? m_treePath.Length : 0;
		bool not = (node != m_materialView[0] && !(node == m_materialView[1]));
		if(not) {
			if(len == 0)
				setNodeIndex(root, node.Text);
			else
				setNodeIndex(root, m_treePath[0]);
		} else
			setNodeIndex(root, node.Text);
	}

	/// <summary>
	/// Climbs Parent links until it reaches the top-level node.
	/// </summary>
	private TreeNode getRootNode(TreeNode treeNode) {
		TreeNode k = treeNode;
		TreeNode tmp;
		while((tmp = k.Parent) != null) {
			k = tmp;
		}
		return k;
	}
	
	/// <summary>
	/// Drops the first element: [A, B, C] becomes [B, C]. A null input or one shorter than two
	/// gives null rather than an empty array.
	/// </summary>
	private string[] removeFirstStringFromPath(string[] path) {
		if(path == null || path.Length < 2)
			return null;
		string[] newPath = new string[path.Length - 1];
		for(int j = 0; j < newPath.Length; j++) {
			newPath[j] = path[j + 1];
		}
		return newPath;
	}

	/// <summary>
	/// Appends the node's text to m_treePath, for example [A] plus "B" gives [A, B]. A null
	/// m_treePath gives a one-element path.
	/// </summary>
	private string[] addStringToPath(TreeNode treeNode) {
		if(m_treePath == null) {
			string[] path = new string[1];
			path[0] = treeNode.Text;
			return path;
		}
		string[] newPath = new string[m_treePath.Length + 1];
		int j = 0;
		for(; j < m_treePath.Length; j++) {
			newPath[j] = m_treePath[j];
		}
		newPath[j] = treeNode.Text;
		return newPath;
	}
	
	/// <summary>
	/// Collects ancestor names from the root down, excluding the node itself, then discards the
	/// first two. Example: ancestors R, G, F1, F2 give [F1, F2]. Two or fewer ancestors give null.
	/// </summary>
	private string[] getFullNodePath(ContBase.ContourTreeNode node) {
		ArrayList list = ArrayList.Synchronized(new ArrayList());
		node = node.Parent;
		while(node != null) {
			list.Insert(0, node.Data.Name);
			node = node.Parent;
		}
		if(list.Count <= 2)
			return null;
		string[] path = new string[list.Count - 2];
		for(int j = 0; j < path.Length; j++) {
			path[j] = (string)list[j + 2];
		}
		return path;
	}

	/// <summary>
	/// Collects ancestor texts from the root down, excluding the node itself. Unless includeRoot is
	/// set, a top element named as the board or profile root is dropped. A null node, a node with
	/// no ancestors, or one whose only ancestor was dropped gives null. Example: board root, then
	/// G, then a leaf gives [G], or [root, G] with includeRoot.
	/// </summary>
	private string[] getFullNodePath(TreeNode treeNode, bool includeRoot) {
		List<string> list = new List<string>();
		string[] path = null;
		TreeNode node = treeNode;
		if(node == null)
			return null;
		node = node.Parent;
		while(node != null) {
			list.Insert(0, node.Text);
			node = node.Parent;
		}
		int count = list.Count;
		if(count > 0) {
			int start = 0;
			if(!includeRoot) {
				if(list[0].Equals(ROOT_BOARD_NAME) || list[0].Equals(ROOT_PROFILE_MAT)) {
					start = 1;
				}
			}
			if(count == start)
				return path;
			path = new string[count - start];
			for(int j = start; j < count; j++) {
				path[j - start] = list[j].ToString();
			}
		}
		return path;
	}

	/// <summary>
	/// The default form omits the board and profile root names, which matches how m_treePath is
	/// stored.
	/// </summary>
	private string[] getFullNodePath(TreeNode treeNode) {
		return getFullNodePath(treeNode, false);
	}

	/// <summary>
	/// Finds the operation whose ToString equals the first selected lVOp row's text and selects
	/// that same string in listBoxOp. Null operations are skipped, and the first match wins.
	/// </summary>
	private void setSelectedOperation() {
		ListViewItem[] sel = new ListViewItem[lVOp.SelectedItems.Count];
		lVOp.SelectedItems.CopyTo(sel, 0);
		if(sel == null || sel.Length == 0)
			return;
		string name = sel[0].Text;
		for(int i = 0; i < m_matOpList.Count; i++) {
			OperationProp op = m_matOpList[i].operation;
			if(op == null)
				continue;
			if(op.ToString().CompareTo(name) == 0) {
				listBoxOp.SelectedItem = (string)name;
				break;
			}
		}
	}
	
	/// <summary>
	/// Searches direct children only, by exact text. It returns null when the node has no children
	/// or the name is null or empty.
	/// </summary>
	private TreeNode findNode(string name, TreeNode node) {
		if(node.FirstNode == null || name == null || name.Length == 0)
			return null;
		for(TreeNode child = node.FirstNode; child != null; child = child.NextNode) {
			if(child.Text.Equals(name))
				return child;
		}
		return null;
	}
	
	/// <summary>
	/// Places edtNorm over the cell in the given column of the selected row and returns the row
	/// index, or -1 when nothing is selected. lvRect is the first column's label, so its right edge
	/// is where the edited cell begins.
	/// </summary>
	private int showNormEdit(ListView lv, TabPage tp, int column) {
		if(lv.SelectedItems.Count < 1)
			return -1;
		ListViewItem selected = lv.SelectedItems[0];
		int idx = selected.Index;
		lv.EnsureVisible(idx);
		Point relPos = PointToClient(tp.PointToScreen(lv.Location)); //получает координаты в клиентской области, переводя границу.

		// Example: with relPos.X = 10 and a visible label at X = 0 with width 100, the editor
		// starts at 10 + 2 + 100 = 112.
		int X = relPos.X + 2;
		int Y = relPos.Y + 1;
		int width = 0;

		Rectangle lvRect = lv.GetItemRect(idx, ItemBoundsPortion.Label);
		Rectangle disprect = lv.DisplayRectangle;

		width = lv.Columns[column].Width;

		if(lvRect.X + lvRect.Width > 0 && lvRect.X + lvRect.Width < disprect.Width) {
			X += lvRect.X + lvRect.Width;
		}
		// Centres the editor vertically on the row when the editor is taller than the row.
		Y += lvRect.Y - (edtNorm.Height - lvRect.Height) / 2;
		// The width is normally the column width. It is clipped to the visible area when it would
		// overflow or the cell is scrolled out, and shrunk by the hidden amount when the label's
		// right edge is scrolled past the left border.
		if(X + width > disprect.Width 
		   || lvRect.X + lvRect.Width + lv.Columns[1].Width < 0) {
			width = disprect.Width - X + lv.Left;
		} else if(lvRect.X + lvRect.Width < 0) {
			width += lvRect.X + lvRect.Width;
		}

		string subItemText = selected.SubItems[column].Text;
		edtNorm.Width = width;
		edtNorm.Location = new Point(X, Y);
		edtNorm.Text = subItemText;
		edtNorm.SelectAll();
		edtNorm.Visible = true;
		edtNorm.Focus();
		return idx;
	}

	/// <summary>
	/// Fills the operation edit controls from op, with the price rounded to two places. The
	/// currency combo is set only while m_dataOp has a currency. Rows in lVOp whose text equals
	/// op.Name are selected and all others deselected.
	/// </summary>
	private void setOperation(OperationProp op) {
		edtNameOp.Text = op.Name;
		edtCodeOp.Text = op.code;
		edtCommentOp.Text = op.comments;
		cboMeasureTypeOp.SelectedItem = (MeasureType)m_measureTable[op.measure];
		edtPriceOp.Text = Round.round(op.price, 2);
		if(m_dataOp.currency != null)
			cboCurrencyOp.SelectedItem = op.currency;
		for(int j = 0; j < lVOp.Items.Count; j++) {
			if(op.Name.CompareTo(lVOp.Items[j].Text) == 0) {
				lVOp.Items[j].Selected = true;
			} else
				lVOp.Items[j].Selected = false;
		}
	}

	/// <summary>
	/// Rebuilds the view subtree at this root index from m_materialTree and swaps it in at the same
	/// position. It then copies expansion from the old subtree by matching names. The previous
	/// selection belongs to the discarded nodes, so it is found again by path and text.
	/// </summary>
	private void setMaterialTreeAfterSort(int index) {
		TreeNode old = treeViewMat.Nodes[index];
		TreeNode sel = treeViewMat.SelectedNode;
		m_materialView[index] = createTree(m_materialTree, index);
		treeViewMat.BeginUpdate();
		treeViewMat.Nodes[index].Remove();
		treeViewMat.Nodes.Insert(index, m_materialView[index]);
		expandAfterSort(m_materialView[index], old);
		if(old.ImageIndex == DataTree.folderOpenedImgIdx) {
			m_materialView[index].Expand();
		}
		selectNode(treeViewMat, sel);
		treeViewMat.EndUpdate();
	}

	/// <summary>
	/// Calls sort on the first child of each listed top-level data node and skips nodes without
	/// children. Only the data tree changes, so setMaterialTreeAfterSort is needed to refresh the
	/// view.
	/// </summary>
	private void sortTreeItemsIdx(int[] idx, bool includeChild) {
		{
			for(int i = 0; i < idx.Length; i++) {
				var node = m_materialTree.getNode(idx[i]).FirstNode;
				if(node != null) {
					node.sort(includeChild);
				}
			}
		}
	}

	/// <summary>
	/// Searches top-level nodes of the tree view only.
	/// </summary>
	private TreeNode findNode(TreeView tv, string name) {
		for(TreeNode node = tv.Nodes[0]; node != null; node = node.NextNode) {
			if(node.Text.Equals(name))
				return node;
		}
		return null;
	}

	/// <summary>
	/// Accepts a null parent and returns null, which lets the path walk below pass a failed step
	/// through to the end.
	/// </summary>
	private TreeNode findNode(TreeNode node, string name) {
		if(node == null)
			return null;
		TreeNode child = node.FirstNode;
		for(int j = node.GetNodeCount(false), i = 0; i < j; i++) {
			if(child.Text.Equals(name))
				return child;
			child = child.NextNode;
		}
		return null;
	}

	/// <summary>
	/// The first path element is matched among top-level nodes, later elements among children, and
	/// then the name itself. Any miss yields null. An empty path matches the name at the top level.
	/// </summary>
	private TreeNode findNode(TreeView tv, string[] path, string name) {
		TreeNode root;
		if(path == null || path.Length == 0) {
			root = findNode(tv, name);
		} else {
			root = findNode(tv, path[0]);
			for(int j = 1; j < path.Length; j++) {
				root = findNode(root, path[j]);
			}
			root = findNode(root, name);
		}
		return root;
	}

	private void selectNode(TreeView tv, string[] path, string name) {
		TreeNode res = findNode(tv, path, name);
		if(res != null) {
			tv.SelectedNode = res;
			res.EnsureVisible();
		}
	}

	private void selectNode(TreeView tv, TreeNode nodeCopy) {
		if(nodeCopy == null)
			return;
		// The path includes the root because findNode(tv, path, name) starts from the tree's
		// top-level nodes.
		string[] path = getFullNodePath(nodeCopy, true);
		selectNode(tv, path, nodeCopy.Text);
	}
	
	/// <summary>
	/// Matches each old child to a new node by text and recurses. The new node is expanded when the
	/// old one had the opened-folder image, which the expand and collapse handlers use as the
	/// expansion marker. Children missing from the new tree are skipped, and a duplicate name
	/// matches its first occurrence.
	/// </summary>
	private void expandAfterSort(TreeNode nodeNew, TreeNode nodeOld) {
		TreeNode child = nodeOld.FirstNode;
		for(int j = nodeOld.GetNodeCount(false), i = 0; i < j; i++) {
			TreeNode res = findNode(nodeNew, child.Text);
			if(res != null) {
				expandAfterSort(res, child);
				if(child.ImageIndex == DataTree.folderOpenedImgIdx) {
					res.Expand();
				}
			}
			child = child.NextNode;
		}
	}

	/// <summary>
	/// Like expandAfterSort, but also carries over the expansion state of the starting node itself.
	/// </summary>
	private void expandByOriginal(TreeNode nodeNew, TreeNode nodeOld) {
		if(nodeOld.ImageIndex == DataTree.folderOpenedImgIdx)
			nodeNew.Expand();
		expandAfterSort(nodeNew, nodeOld);
	}

	/// <summary>
	/// Rules and decimals: price at least 0 (2 places), overdraft at least 1 (3), density above
	/// 5e-06 (5). Thickness must exceed 0.05 in board mode and be at least 0 otherwise. Length and
	/// width must exceed 0.05. Thickness, length and width are rounded to 1 place. Accepted values
	/// are written to data and shown rounded.
	/// </summary>
	private void edt_leave_MatProp(TextBox edt, string text, MaterialProp data) {
		bool commitChange = false;
		int oneStr = 1;
		int idx = tabCtrl.SelectedIndex;
		if(FurUtil.convert(text, false)) {
			double k = DigitalParser.ParseDouble(text);
			if(k >= 0) {
				if(edt == edtPrice) {
					data.price = k;
					oneStr = 2;
					commitChange = true;
				} else if(edt == edtOverD && k >= 1) {
					data.overdraft_koef = k;
					oneStr = 3;
					commitChange = true;
				}
				 else
				if(edt == edtDensity && k > 5e-06) {
					data.density = k;
					oneStr = 5;
					commitChange = true;
				}
			}
			// Thickness is handled outside the k >= 0 block so it can apply its own mode-dependent
			// minimum.
			if(edt == edtThickness) {
				if(m_mode == (int)BoardIDs.BOARD) {
					if(k > 0.05) {
						commitChange = true;
						data._t = k;
					}
				}else {
					if(k >= 0) {
						commitChange = true;
						data._t = k;
					}
				}
			} else {
				if(k > 0.05) {
					if(edt == edtLen) {
						data._a = k;
						commitChange = true;
					} else if(edt == edtWidth) {
						data._b = k;
						commitChange = true;
					}
				}
			}
			if(commitChange) {
				edt.Text = Round.round(k, oneStr);
			}
		}
		string subStr = String.Empty;
		// Rejected or unparsable input is reset from data when the tab is not the first. On the
		// first tab the box keeps focus and the error provider shows the minimum. Example: "0.03"
		// typed as board thickness on another tab is reset to data._t.
		if(!commitChange) {
			if(edt == edtPrice && idx != 0) {
				edtPrice.Text = Round.round(data.price, 2);
			} else if(edt == edtLen && idx != 0) {
				edtLen.Text = Round.round(data._a, 1);
			} else if(edt == edtWidth && idx != 0) {
				edtWidth.Text = Round.round(data._b, 1);
			} else if(edt == edtThickness && idx != 0) {
				edtThickness.Text = Round.round(data._t, 1);
			} else if(edt == edtDensity && idx != 0) {
				edtDensity.Text = Round.round(data.density, 5);
			} else if(edt == edtOverD && idx != 0) {
				edtOverD.Text = Round.round(data.overdraft_koef, 3);
			} else {
				subStr = foStrings.IDS_ENTER_VALUE_BIGGER;
				if(edt == edtPrice) {
					subStr = subStr + foStrings.ID_OR_EQUAL + Round.round(0, 2) + '.';
				} else if(edt == edtDensity) {
					subStr = subStr + Round.round(0, 5) + '.';
				} else if(edt == edtThickness) {
					if(m_mode == (int)BoardIDs.BOARD){
						subStr = subStr + foStrings.ID_OR_EQUAL + Round.round(0, 1) + '.';
					} else {
						subStr = subStr + Round.round(0, 1) + '.';
					}
				} else if(edt == edtOverD) {
					subStr = subStr + foStrings.ID_OR_EQUAL + Round.round(1, 3) + '.';
				} else {
					subStr = subStr + Round.round(0, 1) + '.';
				}
				this.ActiveControl = edt;
				errorProvider.SetError(edt, subStr);
			}
		}
	}

	/// <summary>
	/// Applies the same checks to the assortment control's boxes: price at least 0, overdraft at
	/// least 1, density above 5e-06, length above 0.05. Here rejection does not depend on the tab;
	/// a box is reset from data, or its text is selected and a message box shows the minimum.
	/// </summary>
	private void edt_leave_Assortment(TextBox edt, string text, Assortment data) {
		bool commitChange = false;
		int oneStr = 1;
		if(FurUtil.convert(text, false)) {
			double k = DigitalParser.ParseDouble(text);
			if(k >= 0) {
				if(edt == m_aCtrl.edtPrice) {
					data.Price = k;
					oneStr = 2;
					commitChange = true;
				} else if(edt == m_aCtrl.edtOverD && k >= 1) {
					data.OverdraftKoef = k;
					oneStr = 3;
					commitChange = true;
				}
				 else
				if(edt == m_aCtrl.edtDensity && k > 5e-06) {
					data.Density = k;
					oneStr = 5;
					commitChange = true;
				} 
			}
			if(k > 0.05) {
				if(edt == m_aCtrl.edtLen) {
					data.Len = k;
					commitChange = true;
				}
			}
			if(commitChange) {
				edt.Text = Round.round(k, oneStr);
			}
		}
		string subStr = String.Empty;
		if(!commitChange) {
			if(edt == m_aCtrl.edtPrice) {
				m_aCtrl.edtPrice.Text = Round.round(data.Price, 2);
			} else if( edt == edtLen) {
				m_aCtrl.edtLen.Text = Round.round(data.Len, 1);
			} else if(edt == m_aCtrl.edtDensity) {
				m_aCtrl.edtDensity.Text = Round.round(data.Density, 5);
			} else if(edt == m_aCtrl.edtOverD) {
				m_aCtrl.edtOverD.Text = Round.round(data.OverdraftKoef, 3);
			} else {
				subStr = foStrings.IDS_ENTER_VALUE_BIGGER;
				if(edt == m_aCtrl.edtPrice) {
					subStr = subStr + foStrings.ID_OR_EQUAL + Round.round(0, 2) + '.';
				} else if(edt == m_aCtrl.edtDensity) {
					subStr = subStr + Round.round(0, 5) + '.';
				} else if(edt == m_aCtrl.edtOverD) {
					subStr = subStr + foStrings.ID_OR_EQUAL + Round.round(1, 3) + '.';
				} else {
					subStr = subStr + Round.round(0, 1) + '.';
				}
				this.ActiveControl = m_aCtrl;
				edt.SelectAll();
				System.Windows.Forms.MessageBox.Show(this, subStr, foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
	}

	/// <summary>
	/// Shared Leave handler that picks the validator by the runtime type of m_data. Any other data
	/// type is ignored.
	/// </summary>
	private void edt_leave(object source, EventArgs e) {
		TextBox edt = (TextBox)source;
		IntPtr hw_edt = edt.Handle;
		string text = edt.Text;
		if(m_data is MaterialProp) {
			edt_leave_MatProp(edt, text, (MaterialProp)m_data);
		} else if(m_data is Assortment) {
			edt_leave_Assortment(edt, text, (Assortment)m_data);
		}
	}

	/// <summary>
	/// Stores only a positive price in m_dataOp. Zero, negative or unparsable text leaves the
	/// stored price unchanged and the box as typed.
	/// </summary>
	private void edtPriceOp_leave(object source, EventArgs e) {
		if(source as TextBox == null)
			return;
		TextBox edt = (TextBox)source;
		string text = edt.Text;
		int idx = tabCtrl.SelectedIndex;
		if(FurUtil.convert(text, false)) {
			double k = DigitalParser.ParseDouble(text);
			if(k > 0) {
				if(edt == edtPriceOp) {
					m_dataOp.price = k;
				}
			}
		}
	}

	/// <summary>
	/// The producer editor is created once, given the shared m_producerList, and reused. After it
	/// closes, both producer combos are refilled from that list.
	/// </summary>
	private void butProdEdit_click(object source, EventArgs e) {
		if(m_editProducer == null) {
			m_editProducer = new EditProducer();
			m_editProducer.setItemList(m_producerList);
		}
		setModalFormLocation(m_editProducer);
		m_editProducer.ShowDialog(this);
		updateCbo(cboProducer, m_producerList, true);
		updateCbo(m_aCtrl.cboProducer, m_producerList, true);
	}

	/// <summary>
	/// Same lazy reuse as the producer editor. Three combos show currencies, so all three are
	/// refilled.
	/// </summary>
	private void butCurEdit_click(object source, EventArgs e) {
		if(m_editCurrency == null) {
			m_editCurrency = new EditCurrency();
			m_editCurrency.setItemList(m_currencyList);
		}
		setModalFormLocation(m_editCurrency);
		m_editCurrency.ShowDialog(this);
		updateCbo(cboCurrency, m_currencyList, true);
		updateCbo(cboCurrencyOp, m_currencyList, true);
		updateCbo(m_aCtrl.cboCurrency, m_currencyList, true);
	}

	/// <summary>
	/// Creates the visual-property editor once with the shared texture and visual-property lists.
	/// No combo is refreshed afterwards.
	/// </summary>
	private void butAddVisual_click(object source, EventArgs e) {
		if(m_editVisualProp == null) {
			m_editVisualProp = new EditVisualProp(ctxt);
			m_editVisualProp.setTextureList(m_textureList);
			m_editVisualProp.setVisualPropList(m_visualPropList);
		}
		setModalFormLocation(m_editVisualProp);
		m_editVisualProp.ShowDialog(this);
	}
	
	/// <summary>
	/// The folder image doubles as the record of expansion that expandAfterSort reads after a
	/// re-sort.
	/// </summary>
	private void treeViewMat_beforeExpand(object source, TreeViewCancelEventArgs e) {
		setImageIndex(e.Node, DataTree.folderOpenedImgIdx);
	}

	private void treeViewMat_beforeCollapse(object source, TreeViewCancelEventArgs e) {
		setImageIndex(e.Node, DataTree.folderImgIdx);
	}

	/// <summary>
	/// Recomputes the path and group for the node being selected. nodeSelected means a group was
	/// resolved, and groupSelected means the node also lies below group level. Layout is suspended
	/// so all control changes apply in one pass.
	/// </summary>
	private void treeViewMat_beforeSelect(object source, TreeViewCancelEventArgs e) {
		this.SuspendLayout();
		useMatRoot(false);
		useMatBoardFolder(false);
		useMatProfileFolder(false);
		m_treePath = getFullNodePath(e.Node);
		int len = m_treePath != null ? m_treePath.Length : 0;
		setNodeIndex(e.Node);
		bool nodeSelected = (m_nodeIndex != -1);
		bool groupSelected =  nodeSelected && len > 0;
		setNodeIndex(e.Node);

		
		changeTreeMaterial(e.Node);
		setAssortmentControlVis(m_mode);
		setImageButtonEnabled(groupSelected, nodeSelected);
		setMaterialControlEn(m_mode, nodeSelected);

		TreeNode prevNode = e.Node.PrevNode;
		TreeNode nextNode = e.Node.NextNode;
		// Moving is allowed only below group level, toward an existing sibling, and only when the
		// data bank is writable.
		bool prevMov = (len > 0 && prevNode != null);
		bool nextMov = (len > 0 && nextNode != null);
		btnMoveUp.Enabled = prevMov && canWriteDataBank;
		btnMoveDown.Enabled = nextMov && canWriteDataBank;
	
		if(btTexturePreview.Checked) {
			PreviewShow();
		} else {
			PreviewHide();
		}
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	/// <summary>
	/// Only assortment mode shows the assortment control, brought in front of the other controls.
	/// </summary>
	private void setAssortmentControlVis(int mode) {
		switch(mode) {
			case (int)ProfileIDs.ASSORT:
				m_aCtrl.Visible = true;
				m_aCtrl.BringToFront();
				break;
			default:
				m_aCtrl.Visible = false;
				break;
		}
	}

	/// <summary>
	/// Empties the box and disables it so it takes no input.
	/// </summary>
	private void controlUnused(TextBox txt) {
		txt.Clear();
		txt.Enabled = false;
	}
}
}

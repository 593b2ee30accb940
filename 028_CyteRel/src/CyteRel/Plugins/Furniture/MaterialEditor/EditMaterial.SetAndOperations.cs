/*
 * Handlers for the material editor form. They store the edited material or assortment into the
 * material tree, reorder tree entries and maintain the operation list. They also attach operations
 * and accessory materials to materials, and switch the tree between tabs. Each tree node carries a
 * MatTreeNode in its Tag, which is the model that every tree edit mirrors. Every time a reference
 * to a producer, currency, operation or material is added or dropped, the usedCount of the
 * referenced object is raised or lowered. Deleting an operation first searches the bindings and
 * the material trees for users of it. The inline norm editor edtNorm is committed in edtNorm_leave
 * using the row index held in m_selIndAcc or m_selIndOp.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using drarebex.ui;
using fo;
using fo.bnd;
using fo.material;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.MaterialEditor
{
	public partial class EditMaterial : Form
	{
		/// <summary>
		/// Stores _data in the tree at the selected node. A node with ImageIndex 2 is treated as an
		/// entry, so the new entry goes into that node's parent, just before it. Any other node is
		/// treated as a container and gets the new entry as its last child. If an entry of the same
		/// name already exists there, its data is overwritten instead.
		/// </summary>
		private void butSet_click(Object source, EventArgs e)
		{
			TreeNode node = treeViewMat.SelectedNode;
			int index = node.ImageIndex;
			int nodeIndex = 0;

			string[] path;
			if(index == 2){
				path = m_treePath;
			}else{
				path = addStringToPath(node);
			}
			// A null result means the target container has no entry with this name, so a new one
			// is created below.
			MatTreeNode matNode = getMatTreeNode(m_nodeIndex, path, _data.Name);

			bool newNode = false;
			if(matNode == null){
				newNode = true;
				// With a null name the lookup gives the node for the path itself, which receives
				// the new child through insertNode or addNode.
				matNode = getMatTreeNode(m_nodeIndex, path, null);

				ListObject newData = null;
				if(_data is MaterialProp){
					MaterialProp mp = (MaterialProp)_data;

					getMaterial(true);

					// The counter is zeroed right before the copy constructor runs, so whatever
					// count it carries over is zero.
					mp.usedCount = 0;
					newData = new MaterialProp(mp);
				}else if(_data is Assortment){
					Assortment assort = (Assortment)_data;

					getMaterial(true);

					assort.usedCount = 0;
					newData = new Assortment(assort);
				}
				MatTreeNode newMatNode = new MatTreeNode(newData);

				TreeNode newNode2 = new TreeNode(newData.Name);
				newNode2.Tag = newMatNode;

				// The model and the view insert at the same index so their child positions stay
				// aligned. After the insert, nodeIndex holds the new node and the previously
				// selected entry shifts to nodeIndex + 1.
				if(index == 2){
					nodeIndex = node.Index;
					matNode.insertNode(nodeIndex, newMatNode);

					node.Parent.Nodes.Insert(nodeIndex, newNode2);
					node = node.Parent.Nodes[nodeIndex];
				}else{
					matNode.addNode(newMatNode);

					node.Expand();

					node.Nodes.Add(newNode2);
					node = newNode2;
				}
				setImageIndex(newNode2, 2);

				treeViewMat.SelectedNode = node;
			}else{
				// The thrown InvalidOperationException routes control to the catch block, which
				// overwrites the existing entry. If the same-named child is not an entry image,
				// only warning msg[12] is shown and nothing changes.
				try{
					nodeIndex = matNode.getIndex();

					// For a container selection the match is among its children; for an entry
					// selection it is among the entry's siblings.
					if(index != 2 && node.Nodes[nodeIndex].ImageIndex == 2){
						throw new InvalidOperationException();
					}else if(index == 2 && node.Parent.Nodes[nodeIndex].ImageIndex == 2){
						throw new InvalidOperationException();
					}
					MessageBox.Show(this, msg[12], foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}catch(System.Exception){
					// Before getMaterial(true) runs and the data is copied into the stored entry,
					// each non-null object that _data references gives up one use.
					if(_data is MaterialProp){
						MaterialProp setted = (MaterialProp)_data;

						if(setted.producer != null) setted.producer.usedCount--;
						if(setted.currency != null) setted.currency.usedCount--;
						if(setted.face != null) setted.face.usedCount--;
						if(setted.back != null) setted.back.usedCount--;
						if(setted.edge != null) setted.edge.usedCount--;

						getMaterial(true);

						MaterialProp matPro = (MaterialProp)matNode.Data;
						matPro.copyFrom(setted);
					}else if(_data is Assortment){
						Assortment setted = (Assortment)_data;

						if(setted.Producer != null) setted.Producer.usedCount--;
						if(setted.Currency != null) setted.Currency.usedCount--;
						if(setted.visualProp != null) setted.visualProp.usedCount--;
						// The section contour is released through its own method rather than by
						// changing a field directly.
						if(setted.SectionContour != null) setted.SectionContour.decreaseUsedCount(1);

						getMaterial(true);

						Assortment assort = (Assortment)matNode.Data;
						assort.copyFrom(setted);
					}

					// The overwritten entry is selected in the same container that the check above
					// used.
					if(index < 2){
						treeViewMat.SelectedNode = node.Nodes[nodeIndex];
					}else{
						treeViewMat.SelectedNode = node.Parent.Nodes[nodeIndex];
					}
					return;
				}
			}

			// A new entry inserted before a selected entry is moved one step down. For example,
			// the selection is at 3 and the new node is inserted at 3, so the old entry goes to 4;
			// the swap leaves the new node at 4. A node appended as a last child has no next
			// sibling, so moveDown returns at once.
			if(newNode == true) moveDown();
		}

		/// <summary>
		/// Swaps the selected node with its previous sibling in both the view and the MatTreeNode
		/// model. For example, the selection is at 2: the node at 1 is removed, which shifts the
		/// selection to 1, and is then reinserted at 2. The selected node itself is never detached,
		/// so it stays selected.
		/// </summary>
		private void moveUp()
		{
			TreeNode node = treeViewMat.SelectedNode;
			if(node.PrevNode == null) return;

			int nodeIndex = node.Index;
			node = node.Parent;

			TreeNode pNodeToInsert = node.Nodes[nodeIndex - 1];

			node.Nodes[nodeIndex - 1].Remove();
			node.Nodes.Insert(nodeIndex, pNodeToInsert);

			expandNodeByImage(pNodeToInsert);

			// The model swap uses m_treePath as the path of the container of the selected node.
			MatTreeNode matNode = getMatTreeNode(m_nodeIndex, m_treePath, null);
			matNode.changeNodes(nodeIndex, nodeIndex - 1);

			node = treeViewMat.SelectedNode;
			// The move buttons need a neighbour in that direction and write access to the data
			// bank.
			btnMoveUp.Enabled = node.PrevNode != null && canWriteDataBank;
			btnMoveDown.Enabled = node.NextNode != null && canWriteDataBank;
		}

		private void mnuMoveUp_click(Object source, EventArgs e)
		{
			moveUp();
		}

		/// <summary>
		/// Mirror of moveUp. With the selection at 2, the node at 3 is removed and inserted at 2,
		/// which pushes the selection to 3.
		/// </summary>
		private void moveDown()
		{
			TreeNode node = treeViewMat.SelectedNode;
			if(node.NextNode == null) return;

			int nodeIndex = node.Index;
			node = node.Parent;

			TreeNode pNodeToInsert = node.Nodes[nodeIndex + 1];

			node.Nodes[nodeIndex + 1].Remove();
			node.Nodes.Insert(nodeIndex, pNodeToInsert);

			expandNodeByImage(pNodeToInsert);

			MatTreeNode matNode = getMatTreeNode(m_nodeIndex, m_treePath, null);
			matNode.changeNodes(nodeIndex, nodeIndex + 1);

			node = treeViewMat.SelectedNode;
			btnMoveUp.Enabled = node.PrevNode != null && canWriteDataBank;
			btnMoveDown.Enabled = node.NextNode != null && canWriteDataBank;
		}

		private void mnuMoveDown_click(Object source, EventArgs e)
		{
			moveDown();
		}

		/// <summary>
		/// Copies the toolbar button states onto the matching menu items, then enables the move
		/// items from the selected node's position among its siblings.
		/// </summary>
		private void contextMenu_popup(Object source, EventArgs e)
		{
			nmuRename.Enabled = butRename.Enabled;
			mnuFolder.Enabled = butFolder.Enabled;
			mnuCut.Enabled = butCut.Enabled;
			mnuCopy.Enabled = butCopy.Enabled;
			mnuPaste.Enabled = butPast.Enabled;
			mnuDelete.Enabled = butDelete.Enabled;

			bool canMoveUp = true;
			bool canMoveDown = true;
			// With no tree path there is no container to reorder in, so both move items are
			// disabled.
			if(m_treePath == null){
				canMoveUp = false;
				canMoveDown = false;
			}else{
				TreeNode node = treeViewMat.SelectedNode;
				int myPositionIndex = node.Index;
				int totalCount = node.Parent.GetNodeCount(false);
				canMoveUp = myPositionIndex > 0;
				// Example: with 4 siblings and the node at index 3, 4 − 3 = 1, so it cannot move
				// down.
				canMoveDown = (totalCount - myPositionIndex) > 1;
			}
			mnuMoveUp.Enabled = canMoveUp;
			mnuMoveDown.Enabled = canMoveDown;
		}

		/// <summary>
		/// Depth-first walk. A node with children is only descended into, and only leaf nodes are
		/// tested. A leaf is added when its material or assortment lists an AccOperationProp whose
		/// operation equals find. Leaves whose own data equals find are skipped.
		/// </summary>
		private void tryFindOperations(TreeNode root, OperationProp find, List<TreeNode> list)
		{
			if(root == null || find == null) return;

			if(root.FirstNode != null){
				TreeNode node = root.FirstNode;
				while(node != null){
					tryFindOperations(node, find, list);
					node = node.NextNode;
				}
				return;
			}
			if(root.Tag == null) return;

			MatTreeNode nextnode = root.Tag as MatTreeNode;
			if(nextnode != null){
				ListObject data = nextnode.Data;
				if(data == null) return;
				if(data.Equals(find)) return;

				if(data is MaterialProp){
					MaterialProp material = (MaterialProp)data;
					List<AccOperationProp> ops = material.operation;
					if(ops == null) return;

					for(int i = 0;i < ops.Count;i++){
						AccOperationProp accop = ops[i];
						if(accop.operation != null && accop.operation.Equals(find)){
							list.Add(root);
						}
					}
				}else if(data is Assortment){
					Assortment assortment = (Assortment)data;
					List<AccOperationProp> ops = assortment.Operation;
					if(ops == null) return;

					for(int i = 0;i < ops.Count;i++){
						AccOperationProp accop = ops[i];
						if(accop.operation != null && accop.operation.Equals(find)){
							list.Add(root);
						}
					}
				}
			}
		}

		/// <summary>
		/// Collects matching leaves across every root tree in m_materialView.
		/// </summary>
		private List<TreeNode> tryFindOperations(OperationProp find)
		{
			List<TreeNode> list = new List<TreeNode>();

			TreeNode root;
			for(int i = 0;i < m_materialView.Length;i++){
				root = m_materialView[i];
				tryFindOperations(root, find, list);
			}
			return list;
		}

		/// <summary>
		/// Maps a binding type to its display label. Types not listed give an empty string, so the
		/// prefix built in findBinding is then just a space.
		/// </summary>
		private string typeName(CommonBinding node)
		{
			int type = node.type;
			string name = string.Empty;
			if(type == BindingType.BUCKLE){  //0x800
				name = foStrings.ID_BUCKLE;
			}else if(type == BindingType.CORK){  //0x10
				name = foStrings.ID_CORK;
			}else if(type == BindingType.CSUNKSCREW){  //0x20
				name = foStrings.ID_CSSCREW;
			}else if(type == BindingType.CYLSCREW){   //0x40
				name = foStrings.ID_CYLSCREW;
			}else if(type == BindingType.WOODSCREW){ //0x8
				name = foStrings.ID_WOODSCREW;
			}else if(type == BindingType.DOWEL){ //0x4
				name = foStrings.ID_DOWEL;
			}else if(type == BindingType.HOLE){ //0x100
				name = foStrings.ID_PARTNAME_8;
			}else if(type == BindingType.SHOLDA){ //0x80
				name = foStrings.ID_SHELFHOLDER;
			}
			return name;
		}

		/// <summary>
		/// Adds one display path for the binding when any of its operations equals find. The path
		/// is the binding's own _path joined with backslashes, for example {"A","B"} with name "C"
		/// gives "A\B\C". Without a _path, pathAlt is used as the prefix. The Contains check keeps
		/// each path once in the list.
		/// </summary>
		private void addOperations(CommonBinding node, OperationProp find, List<string> list, string pathAlt)
		{
			List<AccOperationProp> ops = node.getOperations();
			OperationProp next;
			for(int i = 0;i < ops.Count;i++){
				next = ops[i].operation;
				if(next != null && next.Equals(find)){
					string path = string.Empty;
					string[] otherPath;
					if((otherPath = node._path) != null){
						for(int j = 0;j < otherPath.Length;j++){
							path += otherPath[j];
							path += "\\";
						}
					}else{
						path += pathAlt;
					}
					path += node.Name;

					if(!list.Contains(path)) list.Add(path);
				}
			}
		}

		private void findBinding(CommonBinding[] binding, OperationProp find, List<string> list)
		{
			if(binding == null) return;

			for(int i = 0;i < binding.Length;i++){
				// The fallback prefix is the type label plus a space, placed before the binding
				// name.
				string name = typeName(binding[i]) + " ";
				addOperations(binding[i], find, list, name);
			}
		}

		/// <summary>
		/// Recurses down to the leaf bindings. For a leaf whose common binding has no _path, a
		/// prefix is built from its ancestors.
		/// </summary>
		private void findBindingTreeNode(BindingTreeNode root, OperationProp find, List<string> list)
		{
			if(root == null) return;

			if(root.FirstNode != null){
				BindingTreeNode node = root.FirstNode;
				while(node != null){
					findBindingTreeNode(node, find, list);
					node = node.NextNode;
				}
				return;
			}

			UserBinding ubind = root.Data;
			if(ubind == null) return;

			string pathAlt = string.Empty;
			CommonBinding comm = ubind.getCommonBinding();
			if(comm._path == null){
				List<string> parentNames = new List<string>();
				BindingTreeNode parent;
				for(parent = root.Parent;parent != null;parent = parent.Parent){
					parentNames.Add(parent.Name);
				}
				parentNames.Reverse();
				// Names are reversed to run from the top down, and the topmost one is skipped. For
				// example, ancestors Root, Group, Sub give "Group\Sub\".
				for(int i = 1;i < parentNames.Count;i++){
					pathAlt += parentNames[i] + "\\";
				}
			}
			addOperations(comm, find, list, pathAlt);
		}

		/// <summary>
		/// Gathers the display paths of every simple binding array and of both binding trees that
		/// use the operation.
		/// </summary>
		private List<string> tryFindBinding(OperationProp find)
		{
			List<string> list = new List<string>();

			findBinding(this._simpleBinding.cork, find, list);
			findBinding(this._simpleBinding.cSunkScrew, find, list);
			findBinding(this._simpleBinding.cylScrew, find, list);
			findBinding(this._simpleBinding.woodScrew, find, list);
			findBinding(this._simpleBinding.dowel, find, list);
			findBinding(this._simpleBinding.sHoldA, find, list);
			findBinding(this._simpleBinding.hole, find, list);
			findBinding(this._simpleBinding.fAngleA, find, list);
			findBinding(this._simpleBinding.fAngleB, find, list);
			findBindingTreeNode(this._bindingTree, find, list);
			findBindingTreeNode(this._componentryTree, find, list);

			return list;
		}

		/// <summary>
		/// Deletes the selected operation only if nothing uses it. Users in bindings block deletion
		/// with a warning. Users in materials get a question that can mark those materials instead.
		/// In both cases the method returns without deleting.
		/// </summary>
		private void butDelOp_click(Object source, EventArgs e)
		{
			int opIndex = listBoxOp.SelectedIndex;
			OperationProp op = (OperationProp)_operationList.getItem(opIndex);

			List<string> bindingsInUse = tryFindBinding(op);
			if(bindingsInUse.Count > 0){
				string info = foStrings.ID_USABLE_BINDING_OP + "\r\n\r\n";
				// An entry is appended before the index test, so at most seven entries (indices 0
				// to 6) are listed before the ellipsis.
				for(int j = 0;j < bindingsInUse.Count;j++){
					info += bindingsInUse[j] + "\r\n\r\n";
					if(j > 5){
						info += "...\r\n";
						break;
					}
				}
				MessageBox.Show(this, info, foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			List<TreeNode> usedMatPathList = tryFindOperations(op);
			if(usedMatPathList.Count > 0){
				string info = foStrings.ID_USABLE_OP + "\r\n\r\n";
				for(int i = 0;i < usedMatPathList.Count;i++){
					TreeNode node = usedMatPathList[i];
					info += node.FullPath + "\r\n\r\n";
					if(i > 5){
						info += "...\r\n\r\n";
						break;
					}
				}
				
				info += "\r\n\r\n" + foStrings.ID_SELECT_ITEMS;
				DialogResult result = MessageBox.Show(this, info, foStrings.IDS_ERROR, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				// Yes replaces any earlier search result with the materials that use this
				// operation and marks them in the tree.
				if(result == DialogResult.Yes){
					OnCancelSearch(null, System.EventArgs.Empty);

					_findMaterialList.AddRange(usedMatPathList);
					OnMarkMaterials();
				}
				return;
			}
			// Only an unused operation gets here. It releases its currency, and _operationList and
			// listBoxOp are kept parallel by removing at the same index.
			if(op.currency != null) op.currency.usedCount--;
			_operationList.removeItem(opIndex);
			listBoxOp.Items.RemoveAt(opIndex);

			if(listBoxOp.Items.Count == 0){
				butDelOp.Enabled = false;
				butRenameOp.Enabled = false;
				butSetMatOp.Enabled = false;
			}else if(listBoxOp.Items.Count > opIndex){
				listBoxOp.SelectedIndex = opIndex;
			}else{
				listBoxOp.SelectedIndex = opIndex - 1;
			}
		}

		/// <summary>
		/// Renames the selected operation through a lazily created RenameForm that is reused. The
		/// new name is refused if listBoxOp already has an exact match for it.
		/// </summary>
		private void butRenameOp_click(Object source, EventArgs e)
		{
			if(m_renameForm == null){
				m_renameForm = new RenameForm();
			}

			int index = listBoxOp.SelectedIndex;
			string newOpName = listBoxOp.SelectedItem.ToString();
			string oldOpName = string.Copy(newOpName);
			m_renameForm.setNameString(newOpName);

			DialogResult result = m_renameForm.ShowDialog(this);
			if(result == DialogResult.OK){
				newOpName = m_renameForm.NameString;
				if(listBoxOp.FindStringExact(newOpName) != -1){
					MessageBox.Show(this, msg[15], foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				_operationList.getItem(index).Name = string.Copy(newOpName);
				// Inserting before removing puts the new text at the old position, and the old
				// text shifts to index + 1 until it is removed.
				listBoxOp.Items.Insert(index, newOpName);
				listBoxOp.Items.Remove(oldOpName);

				listBoxOp.SelectedIndex = index;
				setMaterialOp();
			}
		}

		/// <summary>
		/// Commits the editor values in m_dataOp to the operation list, matching by name. A new
		/// name adds a copy at the index that addItem returns, which is also where the list box
		/// inserts it. An existing name is updated in place.
		/// </summary>
		private void butSetOp_click(Object source, EventArgs e)
		{
			m_dataOp.comments = edtCommentOp.Text;
			m_dataOp.measure = ((MeasureType)cboMeasureTypeOp.SelectedItem)._code;
			m_dataOp.currency = (CurrencyProp)_currencyList.getItem(cboCurrencyOp.SelectedIndex);

			OperationProp finder = (OperationProp)_operationList.findObject(m_dataOp.Name);
			int opIndex;
			if(finder == null){
				m_dataOp.usedCount = 0;
				opIndex = _operationList.addItem(new OperationProp(m_dataOp));
				listBoxOp.Items.Insert(opIndex, m_dataOp.Name);
				if(m_dataOp.currency != null) m_dataOp.currency.usedCount++;
			}else{
				// The currency counts move from the old currency to the new one, so each currency
				// counts the operations that reference it.
				if(finder.currency != null) finder.currency.usedCount--;
				finder.currency = m_dataOp.currency;
				if(finder.currency != null) finder.currency.usedCount++;

				finder.price = m_dataOp.price;
				finder.measure = m_dataOp.measure;
				finder.comments = m_dataOp.comments;
				finder.code = m_dataOp.code;

				opIndex = _operationList.getIndex(finder);
			}
			listBoxOp.SelectedIndex = opIndex;

			// A disabled delete button means the list was empty, so the per-item buttons are
			// turned on again. Setting an operation on a material also needs a material to be
			// selected.
			if(!butDelOp.Enabled){
				butDelOp.Enabled = true;
				butRenameOp.Enabled = true;
				butSetMatOp.Enabled = m_matOpSel;
			}
		}

		private void listBoxOp_selectedIndexChanged(Object source, EventArgs e)
		{
			int index = listBoxOp.SelectedIndex;
			if(index == -1) return;

			OperationProp op = (OperationProp)_operationList.getItem(index);
			// The editor works on a copy, so the stored operation changes only when Set is
			// pressed.
			m_dataOp = new OperationProp(op);
			setOperation(m_dataOp);
		}

		/// <summary>
		/// Detaches the shared m_materialView nodes from the current tab's tree and attaches them
		/// to the trees of the new tab, then reselects the same node. Tabs 0 to 3 are main,
		/// accessory materials, operations and favourites. Selection flags are cleared so that the
		/// Set buttons stay disabled until a fresh selection is made.
		/// </summary>
		private void tabCtrl_selectedIndexChanged(Object source, System.EventArgs e)
		{
			int index = tabCtrl.SelectedIndex;
			TreeNode node = removeNodesFromView();
			if(index == 0){//fo main
				chkShortName.Visible = false;
				chkShowToolTips.Visible = false;
				setNodesToViews(treeViewMat, treeViewMat, m_materialView);
				selectNodeInViews(treeViewMat, treeViewMat, node);

				btnChangeOperations.Visible = false;
				btnChangeAttendantMaterials.Visible = false;
			}else if(index == 3){//fav material
				chkShortName.Visible = true;
				if(treeViewFav.SelectedNode == null){
					treeViewFav.SelectedNode = treeViewFav.Nodes[0];
				}
				updateFavouriteTreeImages();
				setNodesToViews(treeViewMatToFav, null, m_materialView);
				selectNodeInViews(treeViewMatToFav, null, node);

				btnChangeOperations.Visible = false;
				btnChangeAttendantMaterials.Visible = false;
			}else if(index == 1){//acc mat
				chkShortName.Visible = false;
				chkShowToolTips.Visible = false;
				setNodesToViews(treeViewMainMat, treeViewMatAcc, m_materialView);
				m_matMainSel = false;
				m_matAccSel = false;
				this.butSetMatAcc.Enabled = false;

				btnChangeOperations.Visible = false;
				btnChangeAttendantMaterials.Visible = true;
				selectNodeInViews(treeViewMainMat, treeViewMatAcc, node);
				setMaterialAcc();
			}else if(index == 2){//operation
				chkShortName.Visible = false;
				chkShowToolTips.Visible = false;
				setNodesToViews(treeViewMatOp, treeViewMatOp, m_materialView);
				m_matOpSel = false;
				this.butSetMatOp.Enabled = false;

				btnChangeOperations.Visible = true;
				btnChangeAttendantMaterials.Visible = false;
				selectNodeInViews(treeViewMatOp, treeViewMatOp, node);
				setMaterialOp();
			}
			btnCancelSearch.Enabled = _findMaterialList.Count > 0;
			// Tool tips appear only when short names are both visible and checked.
			chkShowToolTips.Visible = chkShortName.Visible && chkShortName.Checked;
			m_curTabPage = index;

			this.btnTestBank.Visible = tabCtrl.SelectedIndex == 0;
		}

		/// <summary>
		/// Keeps the type of _data in line with the category in m_nodeIndex. Category 5 works on an
		/// Assortment and the others on a MaterialProp, and the unused object is parked in
		/// m_tmpObj[0] or m_tmpObj[1]. Selecting an entry node then loads _editMatNode, or
		/// otherwise a copy of the stored data, into the edit controls.
		/// </summary>
		private void changeTreeMaterial(TreeNode node)
		{
			m_mode = m_nodeIndex;
			if(m_mode == 5 && _data is MaterialProp){
				setMaterial_EditCtrl();

				m_tmpObj[0] = _data;
				_data = m_tmpObj[1];
			}else if(m_mode != 5 && _data is Assortment){
				setMaterial_EditCtrl();

				m_tmpObj[1] = _data;
				_data = m_tmpObj[0];
			}else if(m_mode == 0){
				if(((MaterialProp)_data)._t < 0.05){
					((MaterialProp)_data)._t = 1;
					edtThickness.Text = drarebex.util.Round.round(((MaterialProp)_data)._t, 1);
				}
			}

			if(node.ImageIndex == 2){
				MatTreeNode matNode = (MatTreeNode)node.Tag;
				if(_editMatNode != null){
					_data = _editMatNode;
				}else{
					_data = matNode.Data.Copy();
				}
				setMaterial_EditCtrl();
				setMaterial();
			}
		}

		/// <summary>
		/// A pending norm edit is committed first, since its row index refers to the list of the
		/// material being left. Only leaf nodes get a model lookup. A folder passes null to
		/// getMaterialAccList.
		/// </summary>
		private void treeViewMainMat_beforeSelect(Object source, TreeViewCancelEventArgs e)
		{
			if(edtNorm.Visible == true){
				edtNorm_leave(edtNorm, System.EventArgs.Empty);
			}

			// Level 0 nodes are tree roots and cannot take accessory materials.
			m_matMainSel = e.Node.Level > 0;
			butSetMatAcc.Enabled = m_matMainSel && m_matAccSel;

			MatTreeNode matNode = null;
			if(e.Node.FirstNode == null){
				setNodeIndex(e.Node);
				string[] path = getFullNodePath(e.Node);
				matNode = getMatTreeNode(m_nodeIndex, path, e.Node.Text);
			}

			getMaterialAccList(matNode);
			setMaterialAcc();
			changeTreeMaterial(e.Node);
		}

		/// <summary>
		/// Selects the rows in lVAcc whose text matches the chosen accessory's full name exactly.
		/// The first path element is dropped before that name is built.
		/// </summary>
		private void treeViewMatAcc_beforeSelect(Object source, TreeViewCancelEventArgs e)
		{
			m_matAccSel = e.Node.FirstNode == null;
			butSetMatAcc.Enabled = m_matMainSel && m_matAccSel;
			if(e.Node.FirstNode != null) return;

			string[] path = removeFirstStringFromPath(getFullNodePath(e.Node));
			string selectedNodeBaseName = fo.FurUtil.getFullName(e.Node.Text, path, true, null);
			for(int i = 0; i < this.lVAcc.Items.Count; i++){
				lVAcc.Items[i].Selected = String.CompareOrdinal(this.lVAcc.Items[i].Text, selectedNodeBaseName) == 0;
			}
		}

		/// <summary>
		/// Works like treeViewMainMat_beforeSelect for the operations tab. Every non-root node gets
		/// a model lookup, and Set also needs at least one operation in listBoxOp.
		/// </summary>
		private void treeViewMatOp_beforeSelect(Object source, TreeViewCancelEventArgs e)
		{
			if(edtNorm.Visible == true){
				edtNorm_leave(edtNorm, System.EventArgs.Empty);
			}

			m_matOpSel = e.Node.Level > 0;
			butSetMatOp.Enabled = m_matOpSel & listBoxOp.Items.Count > 0;

			MatTreeNode matNode = null;
			if(m_matOpSel){
				setNodeIndex(e.Node);
				string[] path = getFullNodePath(e.Node);
				matNode = getMatTreeNode(m_nodeIndex, path, e.Node.Text);
			}

			getMaterialOpList(matNode);
			setNodeIndex(e.Node);
			setMaterialOp();
			changeTreeMaterial(e.Node);
		}

		/// <summary>
		/// Adds the operation to m_matOpList unless the same object is already there. The usage
		/// count therefore rises only for an actual add. If update is false, the list view is not
		/// refreshed.
		/// </summary>
		private void setMaterialOperation(OperationProp add, double norm, bool update)
		{
			for(int i = 0;i < m_matOpList.Count;i++){
				if(m_matOpList[i].operation == add){
					return;
				}
			}

			AccOperationProp accProp = new AccOperationProp(add);
			accProp.normValue = norm;
			m_matOpList.Add(accProp);
			add.usedCount++;

			if(update == true) setMaterialOp();
		}

		/// <summary>
		/// Recursively applies the operation to every material below node. Null or folder model
		/// nodes are descended into. For each material, its operation list is loaded into
		/// m_matOpList and then appended to. setNodeIndex must run first because getMatTreeNode
		/// reads m_nodeIndex.
		/// </summary>
		private void setFolderOperation(TreeNode node, OperationProp add, double norm)
		{
			for(TreeNode nextNode = node.FirstNode; nextNode != null; nextNode = nextNode.NextNode){
				setNodeIndex(nextNode);
				string[] path = getFullNodePath(nextNode);
				MatTreeNode matNode = getMatTreeNode(m_nodeIndex, path, nextNode.Text);

				if(matNode == null || matNode.isFolder()){
					setFolderOperation(nextNode, add, norm);
					continue;
				}
				getMaterialOpList(matNode);

				setNodeIndex(nextNode);
				setMaterialOperation(add, norm, false);
			}
		}

		private void butSetMatOpClick(Object source, EventArgs e)
		{
			OperationProp op = (OperationProp)_operationList.getItem(listBoxOp.SelectedIndex);
			if(op == null) return;

			//material folder
			TreeNode node = treeViewMatOp.SelectedNode;
			// A folder gets one norm for all its materials, asked for in a modal form. Cancel
			// aborts. NaN or negative input becomes 1, for example −2 becomes 1, while zero is
			// kept.
			if(node != null && node.FirstNode != null){
				//for the folder case, we need norm to set operations into all materials in folder.
				CyteRel.Plugins.Furniture.Operation.SetOperationNorm form = new CyteRel.Plugins.Furniture.Operation.SetOperationNorm(
				    node.Text, op.Name, true);
				DialogResult result = ((bCAD)this._ctxt).ShowModalForm(form);
				if(result != DialogResult.OK) return;
				double norm = form.Norm();
				if(Double.IsNaN(norm) || norm < 0d) norm = 1;
				setFolderOperation(node, op, norm);
				return;
			}

			// A single material gets norm 1 and the view is refreshed at once.
			setMaterialOperation(op, 1, true);
		}

		private void butDelMatOpClick(Object source, EventArgs e)
		{
			if(this.lVOp.SelectedItems == null || this.lVOp.SelectedItems.Count == 0) return;

			// The selection is copied first because m_matOpList changes while the loop runs. Each
			// selected row removes the first operation whose name matches and releases one use of
			// it.
			ListViewItem[] items = new ListViewItem[this.lVOp.SelectedItems.Count];
			this.lVOp.SelectedItems.CopyTo(items, 0);
			if(items == null || items.Length == 0) return;

			for(int i = 0; i < items.Length; i++)
			{
				for(int j = 0; j < m_matOpList.Count; j++)
				{
					AccOperationProp accProp = m_matOpList[j];
					if(accProp.operation.Name.CompareTo(items[i].Text) == 0)
					{
						accProp.operation.usedCount--;
						m_matOpList.Remove(accProp);
						break;
					}
				}
			}

			setMaterialOp();
		}

		private void lVOp_click(Object source, EventArgs e)
		{
			setSelectedOperation();
		}

		private void lVOp_itemDrag(Object source, ItemDragEventArgs e)
		{
			setSelectedOperation();
		}

		private void lVOp_keyUp(Object source, KeyEventArgs e)
		{
			setSelectedOperation();
		}

		private void lVOp_mouseDown(Object source, MouseEventArgs e)
		{
			setSelectedOperation();
		}

		/// <summary>
		/// Removes the accessory materials referenced by the selected rows' Tags and releases one
		/// use of each. Rows whose Tag is not an AccMaterialProp are skipped.
		/// </summary>
		private void butDelMat_click(Object source, EventArgs e)
		{
			if(this.lVAcc.SelectedItems == null || this.lVAcc.SelectedItems.Count == 0) return;

			ListViewItem[] items = new ListViewItem[this.lVAcc.SelectedItems.Count];
			this.lVAcc.SelectedItems.CopyTo(items, 0);
			if(items == null || items.Length == 0) return;

			for(int i = items.Length - 1; i > -1; i--)
			{
				AccMaterialProp match = items[i].Tag as AccMaterialProp;
				if(match != null)
				{
					match.material.usedCount--;
					m_accMatList.Remove(match);
				}
			}

			setMaterialAcc();
		}

		private void lVAcc_click(Object source, EventArgs e)
		{
			selectAccTreeNode();
		}

		private void lVAcc_itemDrag(Object source, ItemDragEventArgs e)
		{
			selectAccTreeNode();
		}

		private void lVAcc_keyUp(Object source, KeyEventArgs e)
		{
			selectAccTreeNode();
		}

		private void lVAcc_mouseDown(Object source, MouseEventArgs e)
		{
			selectAccTreeNode();
		}

		private void butExit_click(Object source, EventArgs e)
		{
			// Closing through this button always reports Cancel to the caller.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Escape while the norm editor is visible clears both row indices, so edtNorm_leave finds
		/// no row and only hides the editor. Enter on the editor returns focus to the list. Enter
		/// anywhere else opens the editor on the list of the current tab.
		/// </summary>
		private void EditMaterial_keyDown(Object source, KeyEventArgs e)
		{
			int tabIndex = tabCtrl.SelectedIndex;
			if(e.KeyData == Keys.Escape){
				if(edtNorm.Visible == true){
					e.Handled = true;
					m_selIndAcc = m_selIndOp = -1;
					if(tabIndex == 1){
						lVAcc.Focus();
					}else{
						lVOp.Focus();
					}
				}
			}else if(e.KeyData == Keys.Enter){
				if(edtNorm.Focused == true){
					if(tabIndex == 1){
						lVAcc.Focus();
					}else{
						lVOp.Focus();
					}
				}else if(tabIndex == 1){
					if(lVAcc.Focus() == true){
						lVAcc_doubleClick(lVAcc, System.EventArgs.Empty);
					}
				}else if(tabIndex == 2){
					if(lVOp.Focus() == true){
						lVOp_doubleClick(lVOp, System.EventArgs.Empty);
					}
				}
			}
		}

		private void lVAcc_doubleClick(Object source, EventArgs e)
		{
			// showNormEdit returns the row being edited. edtNorm_leave later writes the new norm
			// to that row.
			m_selIndAcc = showNormEdit(lVAcc, tabPage2, 1);
		}

		private void lVOp_doubleClick(Object source, EventArgs e)
		{
			m_selIndOp = showNormEdit(lVOp, tabPage3, 1);
		}

		/// <summary>
		/// Parses the editor text as an arithmetic expression. Only values that are not NaN and are
		/// above zero are stored, so bad or non-positive input leaves the norm unchanged. The value
		/// is rounded to 5 digits and parsed back, so the stored number equals the text shown. For
		/// example, "1/3" gives 0.33333.
		/// </summary>
		private void edtNorm_leave(Object source, EventArgs e)
		{
			if(edtNorm.Visible == false) return;

			if(m_selIndAcc != -1){//fo: normvalue change
				string str = edtNorm.Text;
				ArithmeticParser parser = new ArithmeticParser();
				double v = parser.Parse(str);
				if(!Double.IsNaN(v) && v > 0d){
					str = drarebex.util.Round.round(v, 5);
					v = drarebex.DigitalParser.ParseDouble(str);

					m_accMatList[m_selIndAcc].normValue = v;
					lVAcc.Items[m_selIndAcc].SubItems[1].Text = str;
				}
				m_selIndAcc = -1;
			}else if(m_selIndOp != -1){
				string str = edtNorm.Text;
				ArithmeticParser parser = new ArithmeticParser();
				double v = parser.Parse(str);
				if(!Double.IsNaN(v) && v > 0d){
					str = drarebex.util.Round.round(v, 5);
					v = drarebex.DigitalParser.ParseDouble(str);

					m_matOpList[m_selIndOp].normValue = v;
					lVOp.Items[m_selIndOp].SubItems[1].Text = str;
				}
				m_selIndAcc = -1;
			}
			edtNorm.Visible = false;
		}
	}
}

/*
 * Handles the material editor's operation price list, accessory and operation lists per material,
 * favourites tree, sorting and closing. Currencies, operations and materials carry a usedCount
 * that is raised when one is attached and lowered when it is detached, so each add or remove here
 * keeps those counts in step. Switching tabs moves the shared material tree nodes into the new
 * page's tree views and re-selects the node that was selected before. An inline editor, edtNorm,
 * changes the norm column of the accessory or operation list, with the row held in m_selIndAcc or
 * m_selIndOp. On closing, when m_legal_bCAD is set, every list and tree is written to disk before
 * the INI settings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using drarebex;
using drarebex.util;
using fo;
using fo.material;
using fo.ui;
using fo.util;
using ContBase;

public partial class EditMaterial : Form
{
	/// <summary>
	/// Copies the editor fields into m_dataOp, then looks up an operation with the same name: if
	/// none exists a copy is added, otherwise the stored one is updated in place. The list box
	/// entry is inserted at the index addItem returns, so list box rows and m_operationList indices
	/// stay aligned.
	/// </summary>
	private void butSetOp_click(object source, EventArgs e)
	{
		m_dataOp.comments = edtCommentOp.Text;
		m_dataOp.measure = ((MeasureType)cboMeasureTypeOp.SelectedItem)._code;
		m_dataOp.currency = (CurrencyProp) m_currencyList.getItem(
			cboCurrencyOp.SelectedIndex);

		OperationProp oprop = (OperationProp) m_operationList
			.findObject(m_dataOp.Name);

		int isd;
		if(oprop == null)
		{
			// A new operation starts unused; butSetMatOp_click raises usedCount each time it is
			// attached to a material.
			m_dataOp.usedCount = 0;
			isd = m_operationList.addItem(new OperationProp(m_dataOp));
			listBoxOp.Items.Insert(isd, m_dataOp.Name);

			if(m_dataOp.currency != null)
				m_dataOp.currency.usedCount ++;
		}
		else  // modification
		{
			// The currency count moves from the old currency to the new one: switching from X to Y
			// leaves X one lower and Y one higher, and keeping the same currency nets to zero.
			if(oprop.currency != null)
				oprop.currency.usedCount --;

			oprop.currency = m_dataOp.currency;

			if(oprop.currency != null)
				oprop.currency.usedCount ++;

			oprop.price = m_dataOp.price;
			oprop.measure = m_dataOp.measure;
			oprop.comments = m_dataOp.comments;
			oprop.code = m_dataOp.code;

			// Name is not copied because the match was found by that name.
			isd = m_operationList.getIndex(oprop);
		}

		listBoxOp.SelectedIndex = isd;

		// Delete and rename become usable once an operation exists; assigning to a material also
		// needs a material node selected on the operation tab.
		if(!butDelOp.Enabled)
		{
			butDelOp.Enabled = true;
			butRenameOp.Enabled = true;
			butSetMatOp.Enabled = m_matOpSel;
		}
	}

	/// <summary>
	/// Works on a copy of the stored operation, so edits in the controls do not change the list
	/// item until butSetOp_click. An index of -1 comes from a cleared selection.
	/// </summary>
	private void listBoxOp_selectedIndexChanged(object source, EventArgs e)
	{
		int isd = listBoxOp.SelectedIndex;

		if(isd == -1)
			return;

		m_dataOp = new OperationProp((OperationProp) m_operationList.getItem(isd));

		setOperation(m_dataOp);
	}

	/// <summary>
	/// Detaches the material nodes from the views that showed them, attaches them to the new page's
	/// views and re-selects the previously selected node. The accessory and operation pages reset
	/// their selection flags and disable their assign buttons until a material node is picked.
	/// </summary>
	private void tabCtrl_selectedIndexChanged(object source,EventArgs e)
	{
		int isd = tabCtrl.SelectedIndex;
		TreeNode node = removeNodesFromView();

		if(isd == MAIN_TAB_PAGE_INDEX)
		{
			setNodesToViews(treeViewMat, treeViewMat, m_materialView);
			selectNodeInViews(treeViewMat, treeViewMat,node);
		}
		else if (isd == FAVOURITES_TAB_PAGE_INDEX)
		{
			// Nodes[0] assumes the favourites tree has at least one root.
			if(treeViewFav.SelectedNode == null)
				treeViewFav.SelectedNode = treeViewFav.Nodes[0];

			updateFavouriteTreeImages();
			setNodesToViews(treeViewMatToFav, null, m_materialView);
			selectNodeInViews(treeViewMatToFav, null, node);
		}
		else if(isd == ACCESSORYTAB_PAGE_INDEX)
		{
			setNodesToViews(treeViewMainMat, treeViewMatAcc, m_materialView);

			m_matMainSel = false;
			m_matAccSel = false;
			butSetMatAcc.Enabled = false;

			selectNodeInViews(treeViewMainMat, treeViewMatAcc, node);

			setMaterialAcc();
		}
		else if(isd == OPERATIONTAB_PAGE_INDEX)
		{
			setNodesToViews(treeViewMatOp, treeViewMatOp, m_materialView);
			m_matOpSel = false;
			butSetMatOp.Enabled = false;

			selectNodeInViews(treeViewMatOp, treeViewMatOp, node);

			setMaterialOp();
		}
		m_curTabPage = isd;
	}
	/// <summary>
	/// m_tmpObj keeps one pending object per kind: slot 0 a MaterialProp, slot 1 an Assortment.
	/// Moving to or from the ASSORT_ID type stores the current m_data in its slot and restores the
	/// other, so neither kind's edits are lost. For a material node, m_data then becomes a copy of
	/// that node's data and the controls are refilled.
	/// </summary>
	private void changeTreeMaterial(TreeNode node)
	{
		m_mode = m_nodeIndex;

		if(m_mode == ASSORT_ID && m_data is MaterialProp)
		{
			setMaterial_EditCtrl();
			m_tmpObj[0] = m_data;
			m_data = m_tmpObj[1];
		}
		else if(m_mode != ASSORT_ID && m_data is Assortment)
		{
			setMaterial_EditCtrl();
			m_tmpObj[1] = m_data;
			m_data = m_tmpObj[0];
		}
		else if(m_mode == CORE_ID && ((MaterialProp)m_data)._t < 0.05)
		{
			((MaterialProp)m_data)._t = 1.0;
			// A core thickness under 0.05, such as 0.0, is replaced with 1.0 and shown rounded to
			// one place.
			edtThickness.Text = Round.round(((MaterialProp)m_data)._t, 1);
		}

		if(node.ImageIndex == ICON_MATERIAL)
		{
			MatTreeNode mnode = (MatTreeNode) node.Tag;

			if(node == null)
				return;

			// A copy, so edits in the controls do not alter the object stored in the tree node.
			m_data = mnode.Data.Copy();
			setMaterial_EditCtrl();
			setMaterial();
		}
	}

	/// <summary>
	/// Any open norm edit is committed first through edtNorm_leave, because the accessory list is
	/// about to be reloaded for the new node. A folder node leaves mnode null for
	/// getMaterialAccList.
	/// </summary>
	private void treeViewMainMat_beforeSelect(object source,TreeViewCancelEventArgs e)
	{
		if(edtNorm.Visible)
			edtNorm_leave(edtNorm, EventArgs.Empty);

		m_matMainSel = (e.Node.ImageIndex == ICON_MATERIAL);

		// Assigning an accessory needs both a main material and an accessory material selected.
		butSetMatAcc.Enabled = m_matMainSel & m_matAccSel;

		MatTreeNode mnode = null;
		if(m_matMainSel)
		{
			setNodeIndex(e.Node);
			String [] path = getFullNodePath(e.Node);
			mnode = getMatTreeNode(m_nodeIndex, path, e.Node.Text);
		}

		getMaterialAccList(mnode);
		setMaterialAcc();

		changeTreeMaterial(e.Node);
	}
	/// <summary>
	/// Selecting an accessory material highlights its row in lVAcc: the root is dropped from the
	/// path, the full name is built, and every row is selected only when its text matches that name
	/// ordinally.
	/// </summary>
	private void treeViewMatAcc_beforeSelect(object source,
		TreeViewCancelEventArgs e)
	{
		m_matAccSel = (e.Node.ImageIndex == ICON_MATERIAL);
		butSetMatAcc.Enabled = m_matMainSel & m_matAccSel;

		if(!m_matAccSel)
			return;

		String [] path = removeFirstStringFromPath(getFullNodePath(e.Node));
		String name = FurUtil.getFullName(e.Node.Text, path, true, null);

		for(int i = 0; i < lVAcc.Items.Count; i ++)
			lVAcc.Items[i].Selected = String.CompareOrdinal(lVAcc.Items[i].Text, name) == 0;
	}
	/// <summary>
	/// Same flow as the accessory tab, except that assigning also needs at least one operation in
	/// the list box.
	/// </summary>
	private void treeViewMatOp_beforeSelect(object source,TreeViewCancelEventArgs e)
	{
		if(edtNorm.Visible)
			edtNorm_leave(edtNorm, EventArgs.Empty);

		m_matOpSel = (e.Node.ImageIndex == ICON_MATERIAL);
		butSetMatOp.Enabled = m_matOpSel && listBoxOp.Items.Count > 0;

		MatTreeNode mnode = null;
		if(m_matOpSel)
		{
			setNodeIndex(e.Node);
			String [] path = getFullNodePath(e.Node);
			mnode = getMatTreeNode(m_nodeIndex, path,e.Node.Text);
		}

		getMaterialOpList(mnode);
		setNodeIndex(e.Node);
		setMaterialOp();

		changeTreeMaterial(e.Node);
	}
	/// <summary>
	/// An operation is attached at most once per material. The check casts both sides to object, so
	/// it compares references even if == is overloaded, and usedCount is raised only when an entry
	/// is added.
	/// </summary>
	private void butSetMatOp_click(object source,EventArgs e)
	{
		OperationProp tmpprop =
			(OperationProp)m_operationList.getItem(listBoxOp.SelectedIndex);

		for(int i=0; i < m_matOpList.Count; i++)
		{
			if((object)m_matOpList[i].operation == (object)tmpprop)
				return;
		}

		m_matOpList.Add(new AccOperationProp(tmpprop));
		tmpprop.usedCount ++;

		setMaterialOp();
	}
	/// <summary>
	/// Selected rows are copied to an array first, then each one removes the first operation with
	/// the same name and lowers its usedCount; setMaterialOp rebuilds the list afterwards.
	/// </summary>
	private void butDelMatOp_click(object source,EventArgs e)
	{
		ListViewItem[] lvisle = new ListViewItem[lVOp.SelectedItems.Count];
		lVOp.SelectedItems.CopyTo(lvisle,0);

		ListViewItem[] lvis = lvisle;

		if(lvis == null || lvis.Length == 0)
			return;

		for(int i = 0; i < lvis.Length; i ++)
		{
			for(int j = 0; j < m_matOpList.Count; j ++)
			{
				if(m_matOpList[j].operation.Name.CompareTo(lvis[i].Text) == 0)
				{
					m_matOpList[j].operation.usedCount --;
					m_matOpList.RemoveAt(j);
					break;
				}
			}
		}
		setMaterialOp();
	}
	/// <summary>
	/// These four lVOp handlers all lead to setSelectedOperation, so clicks, drags, keys and
	/// presses keep the selection in sync.
	/// </summary>
	private void lVOp_click(object source,EventArgs e)
	{
		setSelectedOperation();
	}
	private void lVOp_itemDrag(object source, ItemDragEventArgs e)
	{
		setSelectedOperation();
	}
	private void lVOp_keyUp(object source, KeyEventArgs e)
	{
		setSelectedOperation();
	}
	private void lVOp_mouseDown(object source, MouseEventArgs e)
	{
		setSelectedOperation();
	}

	/// <summary>
	/// Looks up the selected accessory node by its full path under ACCESSORY_ID, and stores the
	/// path without its root in the new AccMaterialProp. An entry equal to an existing one is not
	/// added, and only an added entry raises the material's usedCount.
	/// </summary>
	private void butSetMatAcc_click(object source,EventArgs e)
	{
		TreeNode node = treeViewMatAcc.SelectedNode;

		if(node == null)
			return;

		String [] path = getFullNodePath(node);
		String [] path2 = removeFirstStringFromPath(path);

		MatTreeNode mnode = getMatTreeNode(ACCESSORY_ID, path, node.Text);

		// Group nodes hold data other than MaterialProp and are not assigned.
		if(!(mnode.Data is MaterialProp))
			return;

		MaterialProp prop = (MaterialProp)mnode.Data;
		AccMaterialProp acc = new AccMaterialProp(prop,path2);
		bool haveit = false;

		for(int i = 0; i < m_accMatList.Count; i ++)
		{
			if(acc.Equals(m_accMatList[i]))
			{
				haveit = true;
				break;
			}
		}

		if(!haveit)
		{
			m_accMatList.Add(acc);
			prop.usedCount ++;
			setMaterialAcc();
		}
	}
	/// <summary>
	/// Removes the selected rows by list view index, which relies on lVAcc rows matching
	/// m_accMatList order.
	/// </summary>
	private void butDelMat_click(object source,EventArgs e)
	{
		ListViewItem[] lvisle = new ListViewItem[lVAcc.SelectedItems.Count];
		lVAcc.SelectedItems.CopyTo(lvisle,0);

		ListViewItem[] lvis = lvisle;

		if(lvis == null || lvis.Length == 0)
			return;

		// Runs from the last selected row to the first, so each removal does not shift indices
		// still to come: with rows 1 and 3 selected, 3 is removed before 1.
		for(int i = lvis.Length - 1; i > - 1; i --)
		{
			m_accMatList[lvis[i].Index].material.usedCount --;
			m_accMatList.RemoveAt(lvis[i].Index);
		}
		setMaterialAcc();
	}

	private void lVAcc_click(object source,EventArgs e)
	{
		selectAccTreeNode();
	}
	private void lVAcc_itemDrag(object source, ItemDragEventArgs e)
	{
		selectAccTreeNode();
	}
	private void lVAcc_keyUp(object source, KeyEventArgs e)
	{
		selectAccTreeNode();
	}
	private void lVAcc_mouseDown(object source, MouseEventArgs e)
	{
		selectAccTreeNode();
	}

	private void butExit_click(object source, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Escape with the editor open clears both row indices before moving focus. The Leave event
	/// that follows then finds no row and discards the text. Enter inside the editor moves focus,
	/// which commits through edtNorm_leave. Enter elsewhere opens the editor on the current tab's
	/// list, but only if the list accepted focus.
	/// </summary>
	private void EditMaterial_keyDown(object source,KeyEventArgs e)
	{
		int curtab = tabCtrl.SelectedIndex;

		if(e.KeyData == Keys.Escape)
		{
			if(edtNorm.Visible)
			{
				e.Handled = true;
				m_selIndAcc = m_selIndOp = -1;
				if(curtab == ACCESSORYTAB_PAGE_INDEX)
					lVAcc.Focus();
				else
					lVOp.Focus();
			}
		}
		else if(e.KeyData == Keys.Enter)
		{
			if(edtNorm.Focused)
			{
				if(curtab == ACCESSORYTAB_PAGE_INDEX)
					lVAcc.Focus();
				else
					lVOp.Focus();
			}
			else
			{
				if(curtab == ACCESSORYTAB_PAGE_INDEX && lVAcc.Focus())
					lVAcc_doubleClick(lVAcc, EventArgs.Empty);
				else if(curtab == OPERATIONTAB_PAGE_INDEX && lVOp.Focus())
					lVOp_doubleClick(lVOp, EventArgs.Empty);
			}
		}
	}
	/// <summary>
	/// showNormEdit returns the row being edited, and edtNorm_leave uses that row to know where to
	/// write.
	/// </summary>
	private void lVAcc_doubleClick(object source, EventArgs e)
	{
		m_selIndAcc = showNormEdit(lVAcc, tabPage2, ACCESSORYTAB_PAGE_INDEX);
	}
	private void lVOp_doubleClick(object source, EventArgs e)
	{
		m_selIndOp = showNormEdit(lVOp, tabPage3, 1);
	}
	/// <summary>
	/// Only the accessory branch or the operation branch runs, depending on which row index is not
	/// -1. The text must pass FurUtil.convert and parse to at least 1e-05, so 0.000001 is rejected
	/// and the old value stays. An accepted value is turned into text with Round.round(…, 5) and
	/// parsed back, so the stored number equals the text shown.
	/// </summary>
	private void edtNorm_leave(object source,EventArgs e)
	{
		if(!edtNorm.Visible)
			return;

		if(m_selIndAcc != -1)
		{
			String val = edtNorm.Text;
			if(FurUtil.convert(val, true))
			{
				double temp = DigitalParser.ParseDouble(val);
				if(temp >= 1e-05)
				{
					val = Round.round(temp, 5);
					temp = DigitalParser.ParseDouble(val);
					m_accMatList[m_selIndAcc].normValue = temp;
					lVAcc.Items[m_selIndAcc].SubItems[1].Text = val;
				}
			}
			m_selIndAcc = -1;
		}
		else if(m_selIndOp != -1)
		{
			String val = edtNorm.Text;
			if(FurUtil.convert(val, true))
			{
				double temp = DigitalParser.ParseDouble(val);
				if(temp >= 1e-05)
				{
					val = Round.round(temp, 5);
					temp = DigitalParser.ParseDouble(val);
					m_matOpList[m_selIndOp].normValue = temp;
					lVOp.Items[m_selIndOp].SubItems[1].Text = val;
				}
			}
			m_selIndAcc = -1;
		}
		// The editor is hidden whether or not the value was accepted.
		edtNorm.Visible = false;
	}

	/// <summary>
	/// The first activation expands the root nodes of both trees. Without m_legal_bCAD, the demo
	/// warning is shown once, and m_firstTime is then cleared either way. The preview panels follow
	/// btTexturePreview on every activation.
	/// </summary>
	protected override void OnActivated(EventArgs e)
	{
		base.OnActivated(e);
		if(m_firstTime)
		{
			for(int i = 0; i < treeViewMat.GetNodeCount(false); i ++)
				treeViewMat.Nodes[i].Expand();

			for(int i = 0; i < treeViewFav.GetNodeCount(false); i ++)
				treeViewFav.Nodes[i].Expand();
		}

		if(!m_legal_bCAD & m_firstTime)
		{
			m_firstTime = false;
			MessageBox.Show(this, CyteRel.Plugins.Furniture.foStrings.ID_DEMO_MSG, Text,
				MessageBoxButtons.OK,MessageBoxIcon.Warning);
		}

		m_firstTime = false;

		if(btTexturePreview.Checked)
			PreviewShow();
		else
			PreviewHide();
	}

	/// <summary>
	/// Assortments show previewSec, visible but disabled, in place of backView.
	/// </summary>
	private void PreviewShow()
	{
		faceView.Visible = true;
		if(m_nodeIndex==ASSORT_ID)
		{
			previewSec.Visible = true;
			previewSec.Enabled = false;
			backView.Visible=false;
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
	/// When m_legal_bCAD is set, creates PATH and BINDINGDIR, then writes the binding, the binding
	/// data, the material data, the favourites and the contours. Each writer gets the backup flag
	/// read from the registry. Any exception is reported in a message box; closing is not cancelled
	/// and base.OnClosing still runs.
	/// </summary>
	protected override void OnClosing(CancelEventArgs e)
	{
		try
		{
			if(m_legal_bCAD)
			{
				// The clipboard object's visual parameters are updated before the lists are
				// written.
				if (m_clipboard!=null) updateVisualParam(m_clipboard);

				bool createbak = drarebex.sys.reg.readCreateBak();

				Directory.CreateDirectory(PATH);
				Directory.CreateDirectory(BINDINGDIR);
				SimpleBnd.ReadWriteSmpBinding.CreateBakFile = createbak;
				m_rwBnd.writeBinding(m_binding);

				fo.bnd.ReadWriteBinding.CreateBakFile = createbak;
				fo.bnd.ReadWriteBinding.writeBindingData(BINDINGDIR,
					m_producerList, m_currencyList, m_blockList,
					m_operationList, m_aTree, m_cTree);

				ReadWriteMaterial.setCreateBakFile(createbak);
				ReadWriteMaterial.writeMaterialData(PATH, m_visualPropList,
					m_textureList, m_producerList, m_currencyList,
					m_operationList, m_materialTree);

				ReadWriteMaterial.writeFavouriteData(m_favouriteList);

				writeContours(createbak);
			}
			if(faceView != null)
				faceView.Visible = false;
			if(backView != null)
				backView.Visible = false;
			if(edgeView != null)
				edgeView.Visible = false;
			if(previewSec != null)
				previewSec.Visible = false;

			writeINI();
		}
		catch(Exception exc)
		{
			MessageBox.Show(this, exc.Message, Text, MessageBoxButtons.OK,
			MessageBoxIcon.Error);
		}

		base.OnClosing(e);
	}

	/// <summary>
	/// The list box is rebuilt after sorting so its row indices match m_operationList again, which
	/// selection and butSetOp_click rely on.
	/// </summary>
	private void butSortOp_click(object source, EventArgs e)
	{
		m_operationList.sort();
		updateListBox(listBoxOp, m_operationList);
	}

	/// <summary>
	/// Yes sorts ascending. With no type selected (m_nodeIndex -1), the selected node must be one
	/// of the first two roots, and all three types under it are sorted. Otherwise the type list or
	/// the selected sub-branch is sorted. The root it belongs to (0 to 3) then picks which tree
	/// setMaterialTreeAfterSort rebuilds. Any other root throws.
	/// </summary>
	private void butSort_click(object source, EventArgs e)
	{
		bool ascending = MessageBox.Show(this, msg[17], Text,
			MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes;

		TreeNode node = treeViewMat.SelectedNode;

		int tabIndex;
		if(m_nodeIndex == -1)
		{
			if(node == m_materialView[0])
			{
				tabIndex = 0;
				sortTreeItemsIdx(new int[]{_TypeNames.CORE_ID,
					_TypeNames.PLANE_ID, _TypeNames.EDGE_ID}, ascending);
			}
			else if(node == m_materialView[1])
			{
				tabIndex = 1;
				sortTreeItemsIdx(new int[]{_TypeNames.PRCORE_ID,
					_TypeNames.COVER_ID, _TypeNames.ASSORT_ID}, ascending);
			}
			else throw new ApplicationException("Illegal root node");
		}
		else
		{
			if(m_treePath == null)
				sortTreeItemsIdx(new int[]{m_nodeIndex},ascending);
			else
			{
				MatTreeNode tmnode = getMatTreeNode(m_nodeIndex,m_treePath,node.Text);
				if(tmnode != null)
					tmnode.sort(ascending);
			}

			TreeNode rootnode = getRootNode(node);

			if(rootnode == m_materialView[0])
				tabIndex = 0;
			else if(rootnode == m_materialView[1])
				tabIndex = 1;
			else if(rootnode == m_materialView[2])
				tabIndex = 2;
			else if (rootnode == m_materialView[3])
				tabIndex = 3;
			else throw new ApplicationException("Illegal root node");
		}

		setMaterialTreeAfterSort(tabIndex);
	}

	/// <summary>
	/// The contour form is created once and reused. On OK, the chosen contour and its path are
	/// stored, and the button text, type name (from the parent node) and dimension type (from the
	/// contour name) are set in the controls and copied into the assortment.
	/// </summary>
	private void butSec_click(object source,EventArgs e)
	{
		if(m_selContForm == null)
		{
			m_selContForm = new SelContForm();
			m_selContForm.setContourTree(m_contourTree.FirstNode);
		}

		setModalFormLocation(m_selContForm);

		Assortment assort = (Assortment) m_data;
		m_selContForm.setSelectedContour(m_aCont, m_aContPath);

		if(m_selContForm.ShowDialog(this) == DialogResult.OK)
		{
			ContourTreeNode node = m_selContForm.getSelectedNode();
			m_aContPath = getFullNodePath(node);
			m_aCont = node.Data;

			setButtonText(m_aCtrl.butSec, m_aCont.Name, m_aContPath,
				CyteRel.Plugins.Furniture.foStrings.ID_SECTION_NO);

			m_aCtrl.edtTypeName.Text = node.Parent.Data.Name;
			m_aCtrl.edtDimentionType.Text = m_aCont.Name;
			assort.TypeName = m_aCtrl.edtTypeName.Text;
			assort.DimentionType = m_aCtrl.edtDimentionType.Text;
		}
	}

	/// <summary>
	/// Copies the chosen profile core material's name, density and face name into the assortment
	/// controls; only the name goes into the assortment itself.
	/// </summary>
	private void butProfMat_click(object source, EventArgs e)
	{
		SelectMatForm form = SelectMatForm.create(PRCORE_ID,false,false,false);
		form.setCreateNewFavouriteList(false);
		form.Text = PROFILE_CORE_MAT;
		setModalFormLocation(form);

		if(form.ShowDialog(this) == DialogResult.OK)
		{
			TreeNode node = form.getSelectedNode();

			if(node != null)
			{
				MaterialProp mat = (MaterialProp)((MatTreeNode)node.Tag).Data;
				Assortment assort = (Assortment) m_data;

				m_aCtrl.edtMaterialName.Text = mat.Name;
				m_aCtrl.edtDensity.Text = Convert.ToString(mat.density);
				assort.MaterialName = mat.Name;

				m_aCtrl.btFace.Text = mat.face.Name;
			}
		}
		form.Dispose();
	}

	/// <summary>
	/// Delete, up and down act only on favourite entries. Up is off for the first sibling, and down
	/// is off for the last: with three siblings, index 2 gives 3 - 2 = 1, which is not greater than
	/// 1. Sort is on for any non-root node.
	/// </summary>
	private void setFavouriteButState(TreeNode node)
	{
		MatTreeNode mnode = (MatTreeNode)node.Tag;
		bool t = mnode != null && mnode.Data is FavouriteProp;
		butDelFav.Enabled = t;
		butUpFav.Enabled = t && node.Index != 0;

		if(node.Parent == null || !t)
			butDwFav.Enabled = t;
		else
			butDwFav.Enabled = node.Parent.Nodes.Count - node.Index > 1;

		// butSortFav
		butSortFav.Enabled = node.Parent != null;
	}
	//Favourites
	private FavTreeContainer getDefaultContainer()
	{
		return MaterialUtil.getCurrentContainer(m_favouriteList);
	}
	/// <summary>
	/// Throws on an unknown name, before clearing any flag. Otherwise exactly one container ends up
	/// Current, and it becomes m_favTree.
	/// </summary>
	private void setDefaultContainer(String name)
	{
		FavTreeContainer container = (FavTreeContainer)
			m_favouriteList.findObject(name);

		if(container == null)
			throw new SystemException("Unknown FavTreeContainer object");

		for(int i = 0 ; i < m_favouriteList.ItemsNumber; i ++)
			((FavTreeContainer)m_favouriteList.getItem(i)).Current = false;

		container.Current = true;
		m_favTree = container;
	}
	private bool isSchemaExist(String name)
	{
		return m_favouriteList.findObject(name) != null;
	}

	/// <summary>
	/// One RenameForm is reused. Its caption is replaced only for this call and restored
	/// afterwards. The result is null when the dialog is cancelled.
	/// </summary>
	private String getSchemaName(String caption, String curName)
	{
		String value = null;

		if(m_renameForm == null)
			m_renameForm = new RenameForm();

		String oldcaption = m_renameForm.Text;

		if(caption != null)
			m_renameForm.Text = caption;

		m_renameForm.setNameString(curName);
		setModalFormLocation(m_renameForm);

		if(m_renameForm.ShowDialog(this) == DialogResult.OK)
			value = m_renameForm.getNameString();

		m_renameForm.Text = oldcaption;

		return value;
	}

/// <summary>
/// Maps a material type to the text of its root node: the three board types share one root, and the
/// three profile types share another.
/// </summary>
private String getParentNodeNameByType(int type)
{
  switch(type)
  {
    case CORE_ID:
		case PLANE_ID:
		case EDGE_ID:
			return ROOT_BOARD_NAME;
		case PRCORE_ID:
		case COVER_ID:
		case ASSORT_ID:
			return ROOT_PROFILE_MAT;
		case ACCESSORY_ID:
			return ACCESSORYMAT;
		case SALON_ID:
			return SALON_MAT;
	}

	throw new ArgumentException("Unknown material type index");
}
private String getNodeNameByType(int type)
{
  switch(type)
 	{
		case CORE_ID:
			return BOARD_CORE_MAT;
		case PLANE_ID:
			return BOARD_PLANE_MAT;
		case EDGE_ID:
			return BOARD_EDGE_MAT;
		case PRCORE_ID:
			return PROFILE_CORE_MAT;
		case COVER_ID:
			return PROFILE_COVER_MAT;
		case ASSORT_ID:
			return ASSORTMENT;
		case ACCESSORY_ID:
			return ACCESSORYMAT;
		case SALON_ID:
			return SALON_MAT;
	}

	throw new ArgumentException("Unknown material type index");
}
/// <summary>
/// Finds the root whose text is the type's parent name, then a direct child with the type's own
/// name. Where both names are equal, as for accessories and salon, the root itself is returned.
/// Returns null when nothing matches.
/// </summary>
private TreeNode getTreeNodeObjByType(TreeView tv, int type)
{
	String name = getNodeNameByType(type);
	String pname = getParentNodeNameByType(type);

	TreeNode[] root = new TreeNode[tv.GetNodeCount(false)];
	tv.Nodes.CopyTo(root, 0);

	for(int i = 0; i < root.Length; i ++)
	{
		TreeNode tn = root[i];

		if(tn.Text.Equals(pname))
		{
			if(name.Equals(pname))
				return root[i];

			TreeNode cur;
			for(cur = tn.FirstNode; cur != null; cur = cur.NextNode)
			{
				tn =  cur;
				if(tn.Text.Equals(name))
					return tn;
			}
		}
	}
	return null;
}
/// <summary>
/// Duplicates are detected by FavouriteProp text. When the FavouriteProp constructor throws
/// ArgumentException for `from`, each child of `from` is added recursively instead, so choosing a
/// branch adds everything beneath it.
/// </summary>
private void addFavouriteMat(MatTreeNode to, MatTreeNode from, int type, TreeNode treeNode)
{
	try
	{
		FavouriteProp fp;

    fp=new FavouriteProp(from, type);

    if(to.find(fp.ToString()) == null)
		{
			MatTreeNode mn = new MatTreeNode(fp);
			to.addNode(mn);

			TreeNode tn = new TreeNode(fp.ToString());
			tn.Tag = mn;
			setImageIndex(tn, ICON_MATERIAL);
			treeNode.Nodes.Add(tn);
		}
	}
	catch(ArgumentException)
	{
		MatTreeNode mn = from.FirstNode;

		while(mn != null)
		{
			addFavouriteMat(to, mn, type, treeNode);
			mn = mn.NextNode;
		}

	}
}

/// <summary>
/// The icon shows ICON_ABSENT when the favourite cannot be found in m_materialTree.
/// </summary>
private void addFavouriteMat(FavouriteProp fp, MatTreeNode toMN, TreeNode toLN)
{
  if(toMN.find(fp.ToString()) == null)
	{
		MatTreeNode mn = new MatTreeNode(fp);
		toMN.addNode(mn);

		TreeNode tn = new TreeNode(fp.ToString());
		tn.Tag = mn;
		setImageIndex(tn, fp.findMaterialProp(m_materialTree) ? ICON_MATERIAL : ICON_ABSENT);
		toLN.Nodes.Add(tn);
		toLN.Expand();
	}
}

/// <summary>
/// The selection path is saved before the branch is cleared and rebuilt from pMatNode, then
/// re-selected by path and text.
/// </summary>
private void setFavMaterialTreeAfterSort(TreeView view,
	TreeNode pNode, MatTreeNode pMatNode)
{
	TreeNode node = view.SelectedNode;
	String[] path = getFullNodePath(node, true);

	view.BeginUpdate();

	pNode.Nodes.Clear();

	createTree(pNode, pMatNode);

	selectNode(view, path, node.Text);

	view.EndUpdate();
}

/**
 * Creates ObjectCreator
 */
private ObjectCreator getMebelMaterialCreator()
{
	// Only board objects, and profile objects when m_mebelPro is set, are created; comments,
	// bindings, holes, accessories and operations are skipped.
	ObjectCreator storage = new ObjectCreator(ctxt);

	storage.Disassembly = false;
	storage.CreateBoardsObjects = true;
  storage.CreateOnlySmpBoardsObjects = false;
  storage.CreateProfilesObjects = m_mebelPro;
	storage.CreateCommentObjects = false;
	storage.CreateBindingObjects = false;
  storage.CreateHolesObjects = false;
  storage.FillAccessoryMaterials = false;
  storage.FillOperations = false;

	return storage;
}

/// <summary>
/// Adds each drawing material of the given type to the current favourites container under that
/// type's node; entries that already exist are skipped.
/// </summary>
private void addMaterialsFromDraw(MaterialsList list, int type)
{
	if(list.ItemsNumber == 0)
		return;

	Material[] mat = list.getArray();
	FavouriteProp fp;
	TreeNode node = getTreeNodeObjByType(treeViewFav, type);
	MatTreeNode mnode = m_favTree.getTreeNode().getNode(type);

	for(int i = 0; i < mat.Length; i ++)
	{
		fp = new FavouriteProp(mat[i].ToString(),mat[i].m_path, type);
		addFavouriteMat(fp, mnode, node);
	}
}

private void addMaterialsFromDraw(ProfAList list, int type)
{
	if(list.ItemsNumber == 0)
		return;

	ProfileAssortment[] mat = list.getArray();
	TreeNode node = getTreeNodeObjByType(treeViewFav, type);
	MatTreeNode mnode = m_favTree.getTreeNode().getNode(type);

	for(int i = 0; i < mat.Length; i ++)
	{
		FavouriteProp fp =
			new FavouriteProp(mat[i].ToString(),mat[i].m_path, type);

		addFavouriteMat(fp, mnode, node);
	}
}

/// <summary>
/// Builds the drawing's objects once, then merges each material list into favourites by type. The
/// wait cursor and BeginUpdate bracket the whole batch.
/// </summary>
private void addMaterialsFromDraw()
{
	Cursor = Cursors.WaitCursor;
	treeViewFav.BeginUpdate();
	ObjectCreator storage = getMebelMaterialCreator();
	storage.createObjects(1,true);
	MaterialsList list;

	//set core materials
	list = storage.CoreMaterialList;
	addMaterialsFromDraw(list,CORE_ID);

	//set plane materials
	list = storage.PlaneMaterialList;
  addMaterialsFromDraw(list,PLANE_ID);

	//set edge materials
	list = storage.EdgeMaterialList;
  addMaterialsFromDraw(list,EDGE_ID);

	//set profile materials
	ProfAList plist = storage.ProfileAssortmentList;
  addMaterialsFromDraw(plist, ASSORT_ID);
	list = storage.ProfileMaterialList;
	addMaterialsFromDraw(list, PRCORE_ID);

	list = storage.ProfileCoverMaterialList;
  addMaterialsFromDraw(list,COVER_ID);

	treeViewFav.EndUpdate();
	Cursor = Cursors.Default;
}

/// <summary>
/// A node whose tag cannot be read as a FavouriteProp throws, and is then treated as a group whose
/// children are updated recursively.
/// </summary>
private void updateFavouriteTreeImages(TreeNode node)
{
	MatTreeNode mn = (MatTreeNode)node.Tag;

	try
	{
		FavouriteProp fp = (FavouriteProp)mn.Data;
		if(fp.isExistInBank())
			setImageIndex(node, ICON_MATERIAL);
		else
			setImageIndex(node, ICON_ABSENT);
	}
	catch(Exception)
	{
		TreeNode tn = node.FirstNode;

		while(tn != null)
		{
			updateFavouriteTreeImages(tn);
			tn = tn.NextNode;
		}
	}
}

/// <summary>
/// findFavouritesData is called first, then icons are refreshed from every root.
/// </summary>
private void updateFavouriteTreeImages()
{
	MaterialUtil.findFavouritesData(m_favTree, m_materialTree);
	TreeNode[] node = new TreeNode[treeViewFav.GetNodeCount(false)];
	treeViewFav.Nodes.CopyTo(node,0);

	for(int i = 0; i < node.Length; i ++)
		updateFavouriteTreeImages(node[i]);
}

/// <summary>
/// A type node without a Tag adds that type's whole material tree; otherwise the selected node's
/// subtree is added.
/// </summary>
private void butSetFav_click(object source, EventArgs e)
{
	TreeNode node = treeViewMatToFav.SelectedNode;
	setNodeIndex(node);

	if(m_nodeIndex == -1)
		throw new SystemException("Bad material node select.");

	TreeNode pnode = getTreeNodeObjByType(treeViewFav, m_nodeIndex);

	if(node.Tag == null)
		addFavouriteMat(m_favTree.getTreeNode().getNode(m_nodeIndex),
			m_materialTree.getNode(m_nodeIndex), m_nodeIndex, pnode);
	else
		addFavouriteMat(m_favTree.getTreeNode().getNode(m_nodeIndex),
			(MatTreeNode) node.Tag, m_nodeIndex, pnode);


	pnode.Expand();
}

/// <summary>
/// A group node with children is sorted through its first child. The branch for that favourite's
/// type is then rebuilt from mnode.Parent, and the selection is restored.
/// </summary>
private void butSortFav_click(object source, EventArgs e)
{
	TreeNode node = treeViewFav.SelectedNode;
	if(node == null)
		return;

	MatTreeNode mnode = node.Tag as MatTreeNode;
	if(mnode == null || !(mnode.Data is FavouriteProp))
	{
		if(node.GetNodeCount(false) == 0)
			return;
		else
			mnode = mnode.FirstNode;
	}

	mnode.sort(false);

	node = getTreeNodeObjByType(treeViewFav,
		((FavouriteProp)mnode.Data).MaterialObjectType);

	setFavMaterialTreeAfterSort(treeViewFav, node, mnode.Parent);
}
}

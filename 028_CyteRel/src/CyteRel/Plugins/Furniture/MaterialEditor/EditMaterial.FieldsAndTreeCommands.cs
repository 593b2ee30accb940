/*
 * Drives the material editor's material tree and the controls beside it. Per-kind methods switch
 * groups of form and assortment-panel controls on or off for the selected kind of tree item. The
 * selection handler snapshots the edit boxes, finds the node's path and decides which controls and
 * move buttons are usable. Leave and change handlers trim text box input, flag empty required
 * fields and write values into the bound data object. The folder, rename and delete commands
 * update the TreeView and the parallel MatTreeNode model in step, and delete first searches every
 * material view for accessory lists that still refer to the material being removed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CyteRel.UILibrary;
using drarebex.util;

using fo.material;

namespace CyteRel.Plugins.Furniture.MaterialEditor
{
    /// <summary>
    /// Редактор материалов
    /// </summary>
	public partial class EditMaterial: Form
	{
        /// <summary>
        /// Enables the full board editor when use is true; when false, the edit boxes go through
        /// controlUnused instead of a plain disable, while labels, combos and buttons simply follow
        /// use. The texture checkbox caption depends on m_mode rather than on use, and the section
        /// preview is marked unused in both cases.
        /// </summary>
        void useMatBoard(bool use)
        {
			lblName.Enabled = use;
			if (use) {
				edtName.Enabled = use;
				edtCode.Enabled = use;
				edtDensity.Enabled = use;
				edtPrice.Enabled = use;
				edtLen.Enabled = use;
				edtWidth.Enabled = use;
				edtThickness.Enabled = use;
				edtComment.Enabled = use;
			} else {
				controlUnused(edtName);
				controlUnused(edtCode);
				controlUnused(edtDensity);
				controlUnused(edtPrice);
				controlUnused(edtLen);
				controlUnused(edtWidth);
				controlUnused(edtThickness);
				controlUnused(edtComment);
			}
			lblCode.Enabled = use;
			cboProducer.Enabled = use;
			lblMeasureType.Enabled = use;
			cboMeasureType.Enabled = use;
			cboCurrency.Enabled = use;
			lblComment.Enabled = use;
			lblOverD.Enabled = use;
			edtOverD.Enabled = use;
			lblLen.Enabled = use;
			lblLenM.Enabled = use;
			lblWidth.Enabled = use;
			lblWidthM.Enabled = use;
			lblThickness.Enabled = use;
			lblThicknessM.Enabled = use;
			lblDensity.Enabled = use;
			lblDensityM.Enabled = use;
			chBoxTexture.Enabled = use;
            // Mode 3 gets the bend-by-place caption even in board layout; any other mode gets the
            // set-texture caption.
            if (m_mode == 3)
                chBoxTexture.Text = foStrings.IDS_BEND_BY_PLACE;
            else
                chBoxTexture.Text = foStrings.ID_SET_TEXTURE;
            btFace.Enabled = use;
			btBack.Enabled = use;
			btEdge.Enabled = use;
			btnFaceBack.Enabled = use;
			btnFaceEdge.Enabled = use;
			faceView.setUsed(use);
			backView.setUsed(use);
			edgeView.setUsed(use);
			// Board materials never use the section preview, so it is switched off whatever use
			// is.
			previewSec.setUsed(false);

			cboProducer.Enabled = use;
			butProdEdit.Enabled = use;
			cboMeasureType.Enabled = use;
			cboCurrency.Enabled = use;
			butCurEdit.Enabled = use;
			chBoxTexture.Enabled = use;
			btFace.Enabled = use;
			btBack.Enabled = use;
			btEdge.Enabled = use;
			btnFaceBack.Enabled = use;
			btnFaceEdge.Enabled = use;
			butSet.Enabled = use;
        }

        /// <summary>
        /// Plane materials edit every field and dimension but only the face image; back and edge
        /// buttons and views are forced off. The caption is set only when enabling, so disabling
        /// keeps whatever caption was last shown.
        /// </summary>
        void useMatPlane(bool use)
        {
			lblName.Enabled = use;
			edtName.Enabled = use;
			lblCode.Enabled = use;
			edtCode.Enabled = use;
			cboProducer.Enabled = use;
			lblMeasureType.Enabled = use;
			cboMeasureType.Enabled = use;
			lblPrice.Enabled = use;
			edtPrice.Enabled = use;
			cboCurrency.Enabled = use;
			lblComment.Enabled = use;
			edtComment.Enabled = use;
			lblOverD.Enabled = use;
			edtOverD.Enabled = use;
			lblLen.Enabled = use;
			edtLen.Enabled = use;
			lblLenM.Enabled = use;
			lblWidth.Enabled = use;
			edtWidth.Enabled = use;
			lblWidthM.Enabled = use;
			lblThickness.Enabled = use;
			edtThickness.Enabled = use;
			lblThicknessM.Enabled = use;
			lblDensity.Enabled = use;
			edtDensity.Enabled = use;
			lblDensityM.Enabled = use;
			chBoxTexture.Enabled = use;
            // Caption is reset only when enabling; with use false the checkbox keeps its previous
            // text.
            if (use)
                chBoxTexture.Text = foStrings.ID_SET_TEXTURE;
            btFace.Enabled = use;
			btBack.Enabled = false;
			btEdge.Enabled = false;
			faceView.setUsed(use);
			backView.setUsed(false);
			edgeView.setUsed(false);
			previewSec.setUsed(false);
			butSet.Enabled = use;
        }

        /// <summary>
        /// Same layout as plane materials, except that the texture checkbox is always disabled,
        /// even when use is true.
        /// </summary>
        void useMatEdge(bool use)
        {
			lblName.Enabled = use;
			edtName.Enabled = use;
			lblCode.Enabled = use;
			edtCode.Enabled = use;
			cboProducer.Enabled = use;
			lblMeasureType.Enabled = use;
			cboMeasureType.Enabled = use;
			lblPrice.Enabled = use;
			edtPrice.Enabled = use;
			cboCurrency.Enabled = use;
			lblComment.Enabled = use;
			edtComment.Enabled = use;
			lblOverD.Enabled = use;
			edtOverD.Enabled = use;
			lblLen.Enabled = use;
			edtLen.Enabled = use;
			lblLenM.Enabled = use;
			lblWidth.Enabled = use;
			edtWidth.Enabled = use;
			lblWidthM.Enabled = use;
			lblThickness.Enabled = use;
			edtThickness.Enabled = use;
			lblThicknessM.Enabled = use;
			lblDensity.Enabled = use;
			edtDensity.Enabled = use;
			lblDensityM.Enabled = use;
			chBoxTexture.Enabled = false;
            if (use)
                chBoxTexture.Text = foStrings.ID_SET_TEXTURE;
            btFace.Enabled = use;
			btBack.Enabled = false;
			btEdge.Enabled = false;
			faceView.setUsed(use);
			backView.setUsed(false);
			edgeView.setUsed(false);
			previewSec.setUsed(false);
			butSet.Enabled = use;
        }

        /// <summary>
        /// Profiles use length and density but not width or thickness, which stay disabled even
        /// when use is true. The checkbox is relabelled as bend-by-place.
        /// </summary>
        void useMatProfile(bool use)
        {
			lblName.Enabled = use;
			edtName.Enabled = use;
			lblCode.Enabled = use;
			edtCode.Enabled = use;
			cboProducer.Enabled = use;
			lblMeasureType.Enabled = use;
			cboMeasureType.Enabled = use;
			lblPrice.Enabled = use;
			edtPrice.Enabled = use;
			cboCurrency.Enabled = use;
			lblComment.Enabled = use;
			edtComment.Enabled = use;
			lblOverD.Enabled = use;
			edtOverD.Enabled = use;
			lblLen.Enabled = use;
			edtLen.Enabled = use;
			lblLenM.Enabled = use;
			lblWidth.Enabled = false;
			edtWidth.Enabled = false;
			lblWidthM.Enabled = false;
			lblThickness.Enabled = false;
			edtThickness.Enabled = false;
			lblThicknessM.Enabled = false;
			lblDensity.Enabled = use;
			edtDensity.Enabled = use;
			lblDensityM.Enabled = use;
			chBoxTexture.Enabled = use;
            if (use)
                chBoxTexture.Text = foStrings.IDS_BEND_BY_PLACE;
            btFace.Enabled = use;
			btBack.Enabled = false;
			btEdge.Enabled = false;
			faceView.setUsed(use);
			backView.setUsed(false);
			edgeView.setUsed(false);
			previewSec.setUsed(false);
			butSet.Enabled = use;
        }

        /// <summary>
        /// Profile coverings enable all dimensions, like planes, but keep the texture checkbox
        /// disabled.
        /// </summary>
        void useMatProfileCovering(bool use)
        {
			lblName.Enabled = use;
			edtName.Enabled = use;
			lblCode.Enabled = use;
			edtCode.Enabled = use;
			cboProducer.Enabled = use;
			lblMeasureType.Enabled = use;
			cboMeasureType.Enabled = use;
			lblPrice.Enabled = use;
			edtPrice.Enabled = use;
			cboCurrency.Enabled = use;
			lblComment.Enabled = use;
			edtComment.Enabled = use;
			lblOverD.Enabled = use;
			edtOverD.Enabled = use;
			lblLen.Enabled = use;
			edtLen.Enabled = use;
			lblLenM.Enabled = use;
			lblWidth.Enabled = use;
			edtWidth.Enabled = use;
			lblWidthM.Enabled = use;
			lblThickness.Enabled = use;
			edtThickness.Enabled = use;
			lblThicknessM.Enabled = use;
			lblDensity.Enabled = use;
			edtDensity.Enabled = use;
			lblDensityM.Enabled = use;
			chBoxTexture.Enabled = false;
            if (use)
                chBoxTexture.Text = foStrings.ID_SET_TEXTURE;
            btFace.Enabled = use;
			btBack.Enabled = false;
			btEdge.Enabled = false;

			faceView.setUsed(use);
			backView.setUsed(false);
			edgeView.setUsed(false);
			previewSec.setUsed(false);
			butSet.Enabled = use;
        }

        /// <summary>
        /// Works on the assortment panel m_aCtrl rather than on the form's own fields, apart from
        /// the shared image views and butSet. As in useMatBoard, edit boxes pass through
        /// controlUnused when use is false.
        /// </summary>
        void useAssortment(bool use)
        {
			if (use) {
				m_aCtrl.edtTypeName.Enabled = use;
				m_aCtrl.edtDimentionType.Enabled = use;
				m_aCtrl.edtMaterialName.Enabled = use;
				m_aCtrl.edtCode.Enabled = use;
				m_aCtrl.edtPrice.Enabled = use;
				m_aCtrl.edtLen.Enabled = use;
				m_aCtrl.edtComment.Enabled = use;
				m_aCtrl.edtOverD.Enabled = use;
				m_aCtrl.edtDensity.Enabled = use;
			} else {
				controlUnused(m_aCtrl.edtTypeName);
				controlUnused(m_aCtrl.edtTypeName);
				controlUnused(m_aCtrl.edtDimentionType);
				controlUnused(m_aCtrl.edtMaterialName);
				controlUnused(m_aCtrl.edtCode);
				controlUnused(m_aCtrl.edtPrice);
				controlUnused(m_aCtrl.edtLen);
				controlUnused(m_aCtrl.edtComment);
				controlUnused(m_aCtrl.edtOverD);
				controlUnused(m_aCtrl.edtDensity);
			}

			m_aCtrl.grBoxName.Enabled = use;
			m_aCtrl.butProfMat.Enabled = use;
			m_aCtrl.lblCode.Enabled = use;
			m_aCtrl.lblProducer.Enabled = use;
			m_aCtrl.cboProducer.Enabled = use;
			m_aCtrl.lblMeasureType.Enabled = use;
			m_aCtrl.cboMeasureType.Enabled = use;
			m_aCtrl.lblPrice.Enabled = use;
			m_aCtrl.cboCurrency.Enabled = use;
			m_aCtrl.lblLenM.Enabled = use;
			m_aCtrl.lblLen.Enabled = use;
			m_aCtrl.lblComment.Enabled = use;
			m_aCtrl.lblOverD.Enabled = use;
			m_aCtrl.lblDensity.Enabled = use;
			m_aCtrl.cboDMeasure.Enabled = use;
			m_aCtrl.chBoxBend.Enabled = use;
			m_aCtrl.lblSec.Enabled = use;
			m_aCtrl.butSec.Enabled = use;
			
			m_aCtrl.lblFace.Enabled = use;
			m_aCtrl.btFace.Enabled = use;
			faceView.setUsed(use);
			backView.setUsed(false);
			edgeView.setUsed(false);
			// Assortments are the only kind here whose section preview follows use; every other
			// kind forces it off.
			previewSec.setUsed(use);

			m_aCtrl.cboProducer.Enabled = use;
			m_aCtrl.butProdEdit.Enabled = use;
			m_aCtrl.cboMeasureType.Enabled = use;
			m_aCtrl.cboCurrency.Enabled = use;
			m_aCtrl.butCurEdit.Enabled = use;
			m_aCtrl.chBoxBend.Enabled = use;
			m_aCtrl.btFace.Enabled = use;

			butSet.Enabled = use;
        }

        /// <summary>
        /// Accessory materials keep only the identity, price, measure, comment and overD fields.
        /// Dimensions, density, texture and all three image views stay disabled even when use is
        /// true.
        /// </summary>
        void useAccessorymat(bool use)
        {
			lblName.Enabled = use;
			edtName.Enabled = use;
			lblCode.Enabled = use;
			edtCode.Enabled = use;
			cboProducer.Enabled = use;
			lblPrice.Enabled = use;
			edtPrice.Enabled = use;
			cboCurrency.Enabled = use;
			lblMeasureType.Enabled = use;
			cboMeasureType.Enabled = use;
			lblComment.Enabled = use;
			edtComment.Enabled = use;
			lblOverD.Enabled = use;
			edtOverD.Enabled = use;
			lblLen.Enabled = false;
			edtLen.Enabled = false;
			lblLenM.Enabled = false;
			lblWidth.Enabled = false;
			edtWidth.Enabled = false;
			lblWidthM.Enabled = false;
			lblThickness.Enabled = false;
			edtThickness.Enabled = false;
			lblThicknessM.Enabled = false;
			lblDensity.Enabled = false;
			edtDensity.Enabled = false;
			lblDensityM.Enabled = false;
			chBoxTexture.Enabled = false;
			chBoxTexture.Text = foStrings.ID_SET_TEXTURE;
            // Hides the section preview outright rather than only marking it unused; none of the
            // methods in this file make it visible again.
            previewSec.Visible = false;
			btFace.Enabled = false;
			btBack.Enabled = false;
			btEdge.Enabled = false;
			faceView.setUsed(false);
			backView.setUsed(false);
			edgeView.setUsed(false);
			previewSec.setUsed(false);
			butSet.Enabled = use;
        }

        /// <summary>
        /// Salon materials edit only name, code, producer, comment and the face image. Price,
        /// currency, measure type, overD and all dimensions stay disabled whatever use is.
        /// </summary>
        void useMatSalon(bool use)
        {
			lblName.Enabled = use;
			edtName.Enabled = use;
			lblCode.Enabled = use;
			edtCode.Enabled = use;
			cboProducer.Enabled = use;
			lblMeasureType.Enabled = false;
			cboMeasureType.Enabled = false;
			lblPrice.Enabled = false;
			edtPrice.Enabled = false;
			cboCurrency.Enabled = false;
			lblComment.Enabled = use;
			edtComment.Enabled = use;
			lblOverD.Enabled = false;
			edtOverD.Enabled = false;
			lblLen.Enabled = false;
			edtLen.Enabled = false;
			lblLenM.Enabled = false;
			lblWidth.Enabled = false;
			edtWidth.Enabled = false;
			lblWidthM.Enabled = false;
			lblThickness.Enabled = false;
			edtThickness.Enabled = false;
			lblThicknessM.Enabled = false;
			lblDensity.Enabled = false;
			edtDensity.Enabled = false;
			lblDensityM.Enabled = false;
			chBoxTexture.Enabled = false;
			chBoxTexture.Text = foStrings.ID_SET_TEXTURE;
            
            btFace.Enabled = use;
			btBack.Enabled = false;
			btEdge.Enabled = false;
			faceView.setUsed(use);
			backView.setUsed(false);
			edgeView.setUsed(false);
			previewSec.setUsed(false);
			butSet.Enabled = use;
        }

        /// <summary>
        /// The material root shares the board layout.
        /// </summary>
        void useMatRoot(bool use)
        {
            useMatBoard(use);
        }

        /// <summary>
        /// Board folders share the board layout.
        /// </summary>
        void useMatBoardFolder(bool use)
        {
            useMatBoard(use);
        }

        /// <summary>
        /// Profile folders share the board layout as well.
        /// </summary>
        void useMatProfileFolder(bool use)
        {
            useMatBoard(use);
        }
        //////////////////////////////////////////////////////////
        void OnSaveEditFields()
        {
            _edtName = edtName.Text;
            _edtCode = edtCode.Text;
            _edtPrice = edtPrice.Text;
            _edtComment = edtComment.Text;
            _edtOverD = edtOverD.Text;
            _edtLen = edtLen.Text;
            _edtWidth = edtWidth.Text;
            _edtThickness = edtThickness.Text;
            _edtDensity = edtDensity.Text;
        }

        /// <summary>
        /// Snapshots the edit boxes whenever the form loses activation.
        /// </summary>
        void OnDeactivate(object sender, EventArgs e)
        {
            OnSaveEditFields();
        }


		/// <summary>
		/// Records the newly selected node and snapshots the edit boxes before anything else runs.
		/// A top-level node that is neither an accessory nor a salon root turns off the board
		/// layout and the folder button; any other node enables the folder button only when
		/// canWriteDataBank allows writing. It then works out the path, updates the mode-dependent
		/// panels and sets the move buttons.
		/// </summary>
		void treeViewMat_afterSelect(object sender, TreeViewEventArgs e)
		{
            _editMatNode = null;
			_editNode = treeViewMat.SelectedNode;
			OnSaveEditFields();

			bool isAcc = isAccRoot(e.Node) || isAccParent(e.Node);
			bool isSalon = isSalonParent(e.Node, true);
			
			if (e.Node != null && e.Node.Level == 0 && !(isAcc || isSalon)) {
				useMatRoot(false);
				useMatBoardFolder(false);
				useMatProfileFolder(false);
				butFolder.Enabled = false;
			} else {
				butFolder.Enabled = canWriteDataBank;
			}
			// A null path is treated as length 0, which turns off the image buttons and both move
			// buttons further down.
			m_treePath = getFullNodePath(e.Node);
		
			int length = (m_treePath == null ? 0 : m_treePath.Length);
			setNodeIndex(e.Node);
			changeTreeMaterial(e.Node);
			setAssortmentControlVis(m_mode);
			setImageButtonEnabled(length > 0, e.Node);
			bool isAccParent_ = isAccParent(e.Node);
			// Any non-root node can be edited, and so can accessory and salon nodes, including
			// their roots.
			bool isEditableNode = e.Node.Parent != null || isAcc || isAccParent_ || isSalon;
			setMaterialControlEn(m_mode, isEditableNode);
			TreeNode pnode = e.Node.PrevNode;
			TreeNode nnode = e.Node.NextNode;

			TreeNode cnode = e.Node;
            // Reordering is allowed from level 2 down, and at level 1 only under accessory or
            // salon roots. Example: a level-1 board folder with siblings gets sameLevel false, so
            // both move buttons stay off; a level-3 node with a previous sibling and a non-empty
            // path gets Move Up if writing is allowed.
            bool sameLevel = cnode.Level > 1 || (cnode.Level == 1 && (isAcc || isSalon));
			bool isPrev = length > 0 && pnode != null && sameLevel;
			bool isNext = length > 0 && nnode != null && sameLevel;

			btnMoveUp.Enabled = isPrev && canWriteDataBank;
			btnMoveDown.Enabled = isNext && canWriteDataBank;

			// The texture preview follows the toggle button's checked state for the new selection.
			if (btTexturePreview.Checked)
				PreviewShow();
			else
				PreviewHide();
		}
		
        /// <summary>
        /// Trims the box and writes the trimmed text back. The target is _data when it is an
        /// Assortment; otherwise m_tmpObj[1] is cast, which requires that slot to hold an
        /// Assortment. Only the dimension-type and material-name boxes store their value; other
        /// boxes wired here are just trimmed.
        /// </summary>
        void edtMatA_leave(object source, EventArgs e)
        {
            TextBox textBox = (TextBox)source;
            string val = textBox.Text.Trim();
            textBox.Text = val;
            Assortment assort = null;
            if (_data is Assortment) {
                assort = (Assortment)_data;
            } else {
                assort = (Assortment)m_tmpObj[1];
            }

            if (textBox == m_aCtrl.edtDimentionType) {
                assort.DimentionType = val;
            } else if (textBox == m_aCtrl.edtMaterialName) {
                assort.MaterialName = val;
            }
        }

        /// <summary>
        /// Runs on every text change. A value that is empty after trimming (for example, only
        /// spaces) sets a field-specific error message for the known boxes, and a non-empty value
        /// passes an empty string, which removes the error icon.
        /// </summary>
        void edtTextChanged(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null)
                return;

            string sval = textBox.Text.Trim();
            string error = String.Empty;
            bool isSet = sval.Length > 0;

            if (isSet == false)
            {
                if (textBox == edtName)
                    error = foStrings.IDS_ENTER_MAT_NAME;
                else if (textBox == edtCode)
                    error = foStrings.IDS_ENTER_MAT_CODE;
                else if (textBox == edtNameOp)
                    error = foStrings.IDS_ENTER_OP_NAME;
                else if (textBox == edtCodeOp)
                    error = msg[16];
                else if (textBox == m_aCtrl.edtTypeName)
                    error = foStrings.IDS_ENTER_MAT_NAME;
                else if (textBox == m_aCtrl.edtCode)
                    error = foStrings.IDS_ENTER_MAT_CODE;
                else if (textBox == edtPriceOp)
                    error =  foStrings.IDS_ENTER_VALUE_BIGGER + foStrings.ID_OR_EQUAL + Round.round(0.0, 2) + '.';
            }
            // butSetOp follows whether the changed box is non-empty, whichever box raised the
            // event.
            butSetOp.Enabled = isSet;
            errorProvider.SetError(textBox, error);
        } // edtTextChanged

        /// <summary>
        /// Stores the trimmed text only when it is non-empty; an empty entry leaves the data and
        /// the box text unchanged. Name and code go to _data only when it is a MaterialProp, and
        /// the assortment type name and code only when it is an Assortment. The operation boxes
        /// write to m_dataOp without a type check.
        /// </summary>
        void edtString_leave(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null)
                return;

            string sval = textBox.Text.Trim();

            if (sval.Length > 0)
            {
                MaterialProp materialExemplar = _data as MaterialProp;
                Assortment assortExemplar = _data as Assortment;
                if (textBox == edtName && materialExemplar != null)
                    materialExemplar.Name = sval;
                else if (textBox == edtCode && materialExemplar != null)
                    materialExemplar.code = sval;
                else if (textBox == edtNameOp)
                    m_dataOp.Name = sval;
                else if (textBox == edtCodeOp)
                    m_dataOp.code = sval;
                else if (textBox == m_aCtrl.edtTypeName && assortExemplar != null)
                    assortExemplar.TypeName = sval;
                else if (textBox == m_aCtrl.edtCode && assortExemplar != null)
                    assortExemplar.Code = sval;
                // Shows the trimmed value in the box so it matches what was stored.
                textBox.Text = sval;
            }
        } //edtString_leave

        /// <summary>
        /// Creates a folder named in the rename dialog, retitled with msg[6] for the duration and
        /// then restored. If the selected node shows image 2, the folder goes beside it at its
        /// index in its parent; otherwise it is appended inside the selected node and that node is
        /// expanded.
        /// </summary>
        void butFolder_click(object source, EventArgs e)
        {
            if (m_renameForm == null)
                m_renameForm = new RenameForm();

            string saveTxt = m_renameForm.Text;
            m_renameForm.Text = msg[6];
                TreeNode selNode = treeViewMat.SelectedNode;
                DialogResult res = m_renameForm.ShowDialog(this);
                if (res == DialogResult.OK) {
                    string[] selPath;
                    bool isInsert = true;
                    string name = m_renameForm.NameString;
                    // For a node without image 2 the target path is the node's own path extended
                    // by addStringToPath, so the duplicate check looks inside it; for an image-2
                    // node the check uses the current path.
                    if (selNode.SelectedImageIndex != 2) {
                        selPath = addStringToPath(selNode);
                        isInsert = false;
                    } else {
                        selPath = m_treePath;
                    }

                    // A name that already exists at the target path is refused with a warning, and
                    // nothing is added.
                    MatTreeNode node = getMatTreeNode(m_nodeIndex, selPath, name);
                    if (node != null) {
                        MessageBox.Show(this, foStrings.IDS_ELEM_EXIST,
                                    foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_renameForm.Text = saveTxt;
                        return;                 
                    }

                    // Finds the model node matching the selected tree node; for an image-2 node
                    // its model parent becomes the insertion target.
                    MatTreeNode newNode = getMatTreeNode(m_nodeIndex, m_treePath, selNode.Text);
                    if (newNode == null)
                        return;

                    if (selNode.SelectedImageIndex == 2)
                        newNode = newNode.Parent;
                    else
                        isInsert = false;

                    node = new MatTreeNode(name);
                    TreeNode nodeFolder = new TreeNode(name);
                    if (isInsert == true) {
                        int index = selNode.Index;
                        // The model and the TreeView get the new node at the same index. Example:
                        // with the selection at index 3, both insert at 3 and the selected node
                        // moves to 4.
                        newNode.insertNode(index, node);
                        selNode.Parent.Nodes.Insert(index, nodeFolder);
                    } else {
                        newNode.addNode(node);
                        selNode.Nodes.Add(nodeFolder);
                        selNode.Expand();
                    }
                    // The Tag links the view node to its model node, which the delete search and
                    // the rename lookup rely on.
                    nodeFolder.Tag = node;
                    setImageIndex(nodeFolder, 0);
                }
            m_renameForm.Text = saveTxt;
        } // butFolder_click

        /// <summary>
        /// Prefills the rename dialog from the node text. For an image-2 node whose _data is an
        /// Assortment, it instead prefills type name, dimension type and material name from the
        /// model's assortment.
        /// </summary>
        void butRename_click(object source, EventArgs e)
        {
            if (m_renameForm == null)
                m_renameForm = new RenameForm();
            TreeNode selNode = treeViewMat.SelectedNode;
            if (selNode.ImageIndex != 2) {
                m_renameForm.setNameString(selNode.Text);
            } else {
                if (_data is Assortment) {
                    Assortment assort = (Assortment)getMatTreeNode(m_nodeIndex, m_treePath, selNode.Text).Data;
                    m_renameForm.setNameStrings(new string[3] {
                        assort.TypeName, assort.DimentionType, assort.MaterialName });
                } else {
                    m_renameForm.setNameString(selNode.Text);
                }
            }

            // names is filled only in the Assortment branch. The later branch that reads it checks
            // the same two conditions, and the modal dialog keeps _data from changing between the
            // two checks.
            DialogResult res = m_renameForm.ShowDialog(this);
            if (res == DialogResult.OK) {
                string name = null;
                string[] names = null;
                if (selNode.ImageIndex != 2) {
                    name = m_renameForm.NameString;
                } else {
                    if (_data is Assortment) {
                        names = m_renameForm.getNameStrings();
                        // An assortment's display name is composed from its three parts, so the
                        // duplicate check and the tree text use the composed form.
                        name = Assortment.getListObjectName(names[0], names[1], names[2]);
                    } else {
                        name = m_renameForm.NameString;
                    }
                }

                // Refuses a name already present at the current path and leaves everything as it
                // was.
                MatTreeNode node = getMatTreeNode(m_nodeIndex, m_treePath, name);
                if (node != null) {
                    MessageBox.Show(this, foStrings.IDS_ELEM_EXIST,
                        foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;                
                }

                // Renames the model object looked up by the old node text, then the tree node;
                // image-2 nodes also rename the editor's _data and refresh the visible fields.
                node = getMatTreeNode(m_nodeIndex, m_treePath, selNode.Text);
                ListObject materialExemplar = node.Data;
                materialExemplar.Name = name;
                selNode.Text = name;
                if (selNode.ImageIndex == 2) {
                    _data.Name = name;
                    if (_data is MaterialProp) {
                        edtName.Text = name;
                    } else if (_data is Assortment) {
                        // Both the editor copy in _data and the model's object get the three
                        // parts, then the assortment panel boxes show them.
                        Assortment assort = (Assortment)_data;
                        assort.TypeName = names[0];
                        assort.DimentionType = names[1];
                        assort.MaterialName = names[2];
                        assort = (Assortment)materialExemplar;
                        assort.TypeName = names[0];
                        assort.DimentionType = names[1];
                        assort.MaterialName = names[2];
                        m_aCtrl.edtTypeName.Text = names[0];
                        m_aCtrl.edtDimentionType.Text = names[1];
                        m_aCtrl.edtMaterialName.Text = names[2];
                    }
                }
            }
        } // butRename_click

        /// <summary>
        /// Walks a TreeView subtree depth-first and inspects only leaves, collecting each leaf
        /// whose MaterialProp or Assortment has an accessory entry equal to find. A leaf is added
        /// once per matching entry, so two matching accessories add it twice.
        /// </summary>
        void tryFind(TreeNode root, MaterialProp find, List<TreeNode> list)
        {
            if (root == null || find == null)
                return;

            // Nodes with children are only descended into, never tested themselves.
            if (root.FirstNode != null)
            {
                for (TreeNode obj = root.FirstNode; obj != null; obj = obj.NextNode)
                {
                    tryFind(obj, find, list);
                }
                return;
            }

            if (root.Tag == null)
                return;

            MatTreeNode nodeRoot = root.Tag as MatTreeNode;
            if (nodeRoot != null)
            {
                ListObject data = nodeRoot.Data;
                if (data == null)
                    return;

                // The searched material's own leaf is skipped so it does not count as referring to
                // itself.
                if (data.Equals(find))
                    return;

                if (data is MaterialProp)
                {
                    MaterialProp mp = (MaterialProp)data;
                    List<AccMaterialProp> acList = mp.accessoryMat;
                    // A material with no accessory list cannot refer to anything.
                    if (acList == null)
                        return;

                    for (int i = 0; i < acList.Count; ++i)
                    {
                        AccMaterialProp acc = acList[i];
                        if (acc != null && acc.material != null)
                        {
                            MaterialProp mpFind = acc.material;
                            if (mpFind.Equals(find))
                                list.Add(root);
                        }
                    }
                    return;
                }

                if (data is Assortment)
                {
                    Assortment assort = (Assortment)data;
                    List<AccMaterialProp> acList = assort.AccessoryMat;
                    if (acList == null)
                        return;

                    for (int i = 0; i < acList.Count; ++i)
                    {
                        AccMaterialProp acc = acList[i];
                        if (acc == null || acc.material == null)
                            continue;
                        MaterialProp mpFind = acc.material;
                        // As in the MaterialProp branch, null entries and entries without a
                        // material are skipped.
                        if (mpFind.Equals(find))
                            list.Add(root);
                    }
                    return;
                }
            }
        } // tryFind

        /// <summary>
        /// Only MaterialProp data triggers a search, run across every root in m_materialView.
        /// FavouriteProp and any other data add nothing to the list.
        /// </summary>
        void tryTestNode(MatTreeNode find, List<TreeNode> list)
        {
            ListObject data = find.Data;
            MaterialProp mat = data as MaterialProp;
            if (mat != null) {
                for (int i = 0; i < m_materialView.Length; ++i) {
                    TreeNode rootProfile = m_materialView[i];
                    tryFind(rootProfile, mat, list);
                }
            } else if (data is FavouriteProp) {
                return;
            }
        } // tryTestNode

        /// <summary>
        /// Recurses through the model's children and tests each node that has no Child, so a folder
        /// contributes the references of every material beneath it.
        /// </summary>
        void tryFindInMatNode(MatTreeNode find, List<TreeNode> list)
        {
            if (find == null)
                return;

            for (MatTreeNode obj = find.FirstNode; obj != null; obj = obj.NextNode) {
                tryFindInMatNode(obj, list);
            }
            if (find.Child == null)
                tryTestNode(find, list);
        }

        /// <summary>
        /// Returns an empty list for null. A single material is tested directly and a folder is
        /// walked in full, giving every tree leaf that still refers to something being removed.
        /// </summary>
        List<TreeNode> tryFindInMaterials(MatTreeNode find)
        {
            List<TreeNode> list = new List<TreeNode>();
            if (find == null)
                return list;

            if (find.Child == null)
                tryTestNode(find, list);
            else
                tryFindInMatNode(find, list);
            return list;
        }

        /// <summary>
        /// Picks message index 8 for image-2 nodes and 10 otherwise; the follow-up reference
        /// warning uses the next index, 9 or 11.
        /// </summary>
        void butDelete_click(object source, EventArgs e)
        {
            TreeNode selNode = treeViewMat.SelectedNode;
            int text = 10;
            if (selNode.ImageIndex == 2)
                text = 8;

            string textMsg = msg[text];
            if (MessageBox.Show(this, textMsg + '\"' + selNode.Text + '\"' + '?',
                Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                MatTreeNode find = selNode.Tag as MatTreeNode;

                // Deletion is blocked while any other material still lists the target among its
                // accessories.
                List<TreeNode> findList = tryFindInMaterials(find);
                if (findList.Count > 0)
                {
                    string msgFind = msg[text + 1] + "\r\n\r\n";
                    for (int i = 0; i < findList.Count; ++i )
                    {
                        TreeNode node = findList[i];
                        msgFind += node.FullPath + "\r\n\r\n";
                        // Paths are added for i from 0 to 6, and after the seventh the ellipsis is
                        // appended and the loop stops. Seven references are therefore shown with a
                        // trailing ellipsis, and more are cut at seven.
                        if (i > 5)
                        {
                            msgFind += "...\r\n\r\n";
                            break;
                        }
                    }
                    msgFind += "\r\n\r\n" + foStrings.ID_SELECT_ITEMS;

                    DialogResult per = MessageBox.Show(this, msgFind,
                        foStrings.IDS_ERROR, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    
                    // On Yes, the current search is cancelled and the referring nodes are marked
                    // instead. Either way the node is not deleted.
                    if (per == DialogResult.Yes) {
                        OnCancelSearch(null, EventArgs.Empty);
                        _findMaterialList.AddRange(findList);
                        OnMarkMaterials();
                    }
                    return;
                }

                // The index and parent are read before Remove, which detaches the node from its
                // parent.
                int index = selNode.Index;
                TreeNode parent = selNode.Parent;
                selNode.Remove();

                // The view node is removed before updateVisualParam and the model removal run. A
                // node without a MatTreeNode tag is removed from the view only.
                if (find != null) {
                    updateVisualParam(find);
                    find.remove();
                }
                // An emptied parent is collapsed so it no longer shows an expand marker.
                if (parent.GetNodeCount(false) == 0)
                    parent.Collapse();
            }
        }

        /// <summary>
        /// Deletes only after a successful copy. The delete still asks for confirmation and can be
        /// blocked by references, so a cut may leave the node in place while the clipboard is
        /// filled.
        /// </summary>
        void butCut_click(object source, EventArgs e)
        {
            if (toClipboard())
                butDelete_click(butDelete, e);
        }

        /// <summary>
        /// Copies the selection; the result of toClipboard is not used here.
        /// </summary>
        void butCopy_click(object source, EventArgs e)
        {
            toClipboard();
        }

        /// <summary>
        /// Pastes through fromClipboard.
        /// </summary>
        void butPast_click(object source, EventArgs e)
        {
            fromClipboard();
        }

    }
}

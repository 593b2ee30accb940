/*
 * Part of the material editor form: it enables the input controls that fit each kind of material
 * record, edits a tree of folders and stored materials, and manages a list of operations. Each
 * use* method takes one flag and enables or disables a fixed set of labels, edit boxes, buttons
 * and preview views, and several kinds reuse useMatBoard. The tree commands keep two structures in
 * step: the TreeView on screen and the MatTreeNode model reached through getMatTreeNode with
 * m_nodeIndex and m_treePath, where each TreeNode holds its MatTreeNode in Tag. The record being
 * edited lives in m_data as a MaterialProp or an Assortment, and the text-box handlers write
 * trimmed input into it. butSet_click copies that record into the tree, either as a new entry or
 * over an existing one, while the operation handlers keep listBoxOp and m_operationList aligned by
 * index.
 */
using System;
using System.Windows.Forms;
using fo;
using fo.material;
using drarebex;
using drarebex.util;
using CyteRel.Plugins.Furniture;

public partial class EditMaterial : Form {

    /// <summary>
    /// Board layout: every identity, price, dimension and density field follows the flag, as do the
    /// face, back and edge texture buttons and views, so it is the only layout that can enable the
    /// back and edge textures.
    /// </summary>
    private void useMatBoard(bool use)
    {
        lblName.Enabled = use;
        edtName.Enabled = use;
        lblCode.Enabled = use;
        edtCode.Enabled = use;
        cboProducer.Enabled = use;
        lblMeasureType.Enabled = use;
        cboMeasureType.Enabled = use;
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
        // The caption depends on m_mode, not on the flag: mode 3 gets the bend caption and any
        // other mode the texture caption. This matters because useMatRoot and both folder layouts
        // route through here too.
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
        // The section preview is switched off even when use is true; only useAssortment turns it
        // on.
        previewSec.setUsed(false);
    }

    /// <summary>
    /// Plane layout: it has the same fields as the board layout, but only the face texture is
    /// available, so the back and edge buttons and views stay off whatever the flag.
    /// </summary>
    private void useMatPlane(bool use)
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
        // The caption is reset only when enabling; when disabling, the checkbox keeps whatever
        // caption an earlier layout gave it.
        if (use)
            chBoxTexture.Text = foStrings.ID_SET_TEXTURE;
        btFace.Enabled = use;
        btBack.Enabled = false;
        btEdge.Enabled = false;
        faceView.setUsed(use);
        backView.setUsed(false);
        edgeView.setUsed(false);
        previewSec.setUsed(false);
    }

    /// <summary>
    /// Edge layout: it matches the plane layout except that the texture checkbox is disabled even
    /// when the rest of the form is enabled.
    /// </summary>
    private void useMatEdge(bool use)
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
        // The checkbox is forced off here, while its caption is still reset below when use is
        // true.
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
    }

    /// <summary>
    /// Profile layout: width and thickness are always disabled, which leaves length as the only
    /// dimension, and when enabling, the checkbox is relabelled with the bend caption.
    /// </summary>
    private void useMatProfile(bool use)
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
    }

    /// <summary>
    /// Profile covering layout: all dimensions follow the flag as on a board, but the texture
    /// checkbox stays disabled and only the face texture is usable.
    /// </summary>
    private void useMatProfileCovering(bool use)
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
    }

    /// <summary>
    /// Assortment fields sit on the m_aCtrl panel rather than in the form's own edit boxes, so this
    /// layout toggles that panel's controls. It is the only layout that enables the section preview
    /// together with the face view.
    /// </summary>
    private void useAssortment(bool use)
    {
        m_aCtrl.grBoxName.Enabled   = use;
        m_aCtrl.edtTypeName.Enabled = use;
        m_aCtrl.edtDimentionType.Enabled  = use;
        m_aCtrl.edtMaterialName.Enabled = use;
        m_aCtrl.butProfMat.Enabled  = use;
        m_aCtrl.edtCode.Enabled     = use;
        m_aCtrl.lblCode.Enabled     = use;
        m_aCtrl.lblProducer.Enabled = use;
        m_aCtrl.cboProducer.Enabled = use;
        m_aCtrl.lblMeasureType.Enabled = use;
        m_aCtrl.cboMeasureType.Enabled = use;
        m_aCtrl.edtPrice.Enabled    = use;
        m_aCtrl.lblPrice.Enabled    = use;
        m_aCtrl.cboCurrency.Enabled = use;
        m_aCtrl.lblLenM.Enabled     = use;
        m_aCtrl.edtLen.Enabled      = use;
        m_aCtrl.lblLen.Enabled      = use;
        m_aCtrl.edtComment.Enabled  = use;
        m_aCtrl.lblComment.Enabled  = use;
        m_aCtrl.edtOverD.Enabled    = use;
        m_aCtrl.lblOverD.Enabled    = use;
        m_aCtrl.lblDensity.Enabled  = use;
        m_aCtrl.edtDensity.Enabled  = use;
        m_aCtrl.cboDMeasure.Enabled = use;
        m_aCtrl.chBoxBend.Enabled   = use;
        m_aCtrl.lblSec.Enabled      = use;
        m_aCtrl.butSec.Enabled      = use;
        m_aCtrl.lblFace.Enabled     = use;
        m_aCtrl.btFace.Enabled      = use;
        faceView.setUsed(use);
        backView.setUsed(false);
        edgeView.setUsed(false);
        previewSec.setUsed(use);
    }

    /// <summary>
    /// Accessory layout: only the identity, price, measure, overdraft-labelled and comment fields
    /// follow the flag. Dimensions, density, the texture checkbox, the three texture buttons and
    /// all views are disabled on every call.
    /// </summary>
    private void useAccessorymat(bool use)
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
        ((Control)previewSec).Visible = false;
        btFace.Enabled = false;
        btBack.Enabled = false;
        btEdge.Enabled = false;
        faceView.setUsed(false);
        backView.setUsed(false);
        edgeView.setUsed(false);
        previewSec.setUsed(false);
    }

    /// <summary>
    /// Salon layout: it matches the plane layout, except that the texture caption is set on every
    /// call rather than only when enabling.
    /// </summary>
    private void useMatSalon(bool use)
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
        chBoxTexture.Text = foStrings.ID_SET_TEXTURE;
        btFace.Enabled = use;
        btBack.Enabled = false;
        btEdge.Enabled = false;
        faceView.setUsed(use);
        backView.setUsed(false);
        edgeView.setUsed(false);
        previewSec.setUsed(false);
    }

    /// <summary>
    /// The root, board-folder and profile-folder layouts all delegate to useMatBoard unchanged, so
    /// any edit there changes these three as well.
    /// </summary>
    private void useMatRoot(bool use)
    {
        useMatBoard(use);
    }

    private void useMatBoardFolder(bool use)
    {
        useMatBoard(use);
    }

    private void useMatProfileFolder(bool use)
    {
        useMatBoard(use);
    }

    private void treeViewMat_afterSelect(object sender,TreeViewEventArgs e)
    {
        object tag = e.Node.Tag;
    }

    /// <summary>
    /// Shared leave handler for the assortment panel's dimension-type and material-name boxes. The
    /// trimmed text is written back to the box, then stored on the assortment field that matches
    /// the source.
    /// </summary>
    private void edtMatA_leave(Object source, EventArgs e)
    {
        TextBox src = (TextBox)source;
        string str = src.Text.Trim();
        src.Text = str;
        // The source is identified by comparing window handles cast to int, so a box matching
        // neither handle only gets its own text trimmed.
        int srcIntPtr = (int)src.Handle;
        Assortment assort;
        // When m_data is not an Assortment, the assortment held in slot 1 of m_tmpObj is edited
        // instead; the cast throws if that slot holds another type.
        if (m_data is Assortment)
            assort = (Assortment)m_data;
        else
            assort = (Assortment)m_tmpObj[1];
        if (srcIntPtr == (int)m_aCtrl.edtDimentionType.Handle)
        {
            assort.DimentionType = str;
        }
        else if (srcIntPtr == (int)m_aCtrl.edtMaterialName.Handle)
        {
            assort.MaterialName = str;
        }
    }

    /// <summary>
    /// Runs on each text change and checks only that the trimmed text is not empty. An empty box
    /// gets an error message chosen by which box it is, while a filled box clears its error,
    /// because SetError with an empty string removes the icon.
    /// </summary>
    private void edtTextChanged(Object sender,EventArgs e)
    {
        TextBox s = sender as TextBox;
        if (s == null)
            return;
        string str = s.Text.Trim();
        string errStr = string.Empty;
        // Whitespace-only input counts as empty, since the check is made after Trim.
        bool enable = str.Length > 0;
        if (!enable)
        {
            // An empty box that is not in this chain still disables the button below, but it gets
            // no error text.
            if (s == edtName)
                errStr = foStrings.IDS_ENTER_MAT_NAME;
            else if (s == edtCode)
                errStr = foStrings.IDS_ENTER_MAT_CODE;
            else if (s == edtNameOp)
                errStr = foStrings.IDS_ENTER_OP_NAME;
            else if (s == edtCodeOp)
                errStr = msg[16];
            else if (s == m_aCtrl.edtTypeName)
                errStr = foStrings.IDS_ENTER_MAT_NAME;
            else if (s == m_aCtrl.edtCode)
                errStr = foStrings.IDS_ENTER_MAT_CODE;
            else if (s == edtPriceOp)
                errStr = foStrings.IDS_ENTER_VALUE_BIGGER + foStrings.ID_OR_EQUAL + Round.round(0.0, 2) + '.';
        }
        // butSetOp follows whichever box raised the event, so the box edited most recently decides
        // whether the button is enabled.
        butSetOp.Enabled = enable;
        errorProvider.SetError(s, errStr);

    }
    /// <summary>
    /// On leaving a name or code box, the trimmed text is stored in the matching field. Empty input
    /// is ignored, so both the stored value and the untrimmed box text stay as they were.
    /// </summary>
    private void edtString_leave(Object sender, EventArgs e)
    {
        TextBox src = sender as TextBox;
        if (src == null)
            return;
        string str = src.Text.Trim();
        if (str.Length > 0)
        {
            // The as-casts leave prop or assort null when m_data is the other type, so those
            // branches are skipped instead of throwing; the operation branches write to m_dataOp
            // directly.
            MaterialProp prop = m_data as MaterialProp;
            Assortment assort = m_data as Assortment;
            if ((src == edtName) && (prop != null))
            {
                prop.Name = str;
            }
            else
                if ((src == edtCode) && (prop != null))
            {
                prop.code = str;
            }
            else if (src == edtNameOp)
            {
                m_dataOp.Name = str;
            }
            else if (src == edtCodeOp)
            {
                m_dataOp.code = str;
            }
            else if ((src == m_aCtrl.edtTypeName) && (assort != null))
            {
                assort.TypeName = str;
            }
            else if ((src == m_aCtrl.edtCode) && (assort != null))
            {
                assort.Code = str;
            }
            // The trimmed text is written back for any source box, including one that matched no
            // branch.
            src.Text = str;
        }
    }

    /// <summary>
    /// Asks for a folder name and creates the folder in both the model tree and the TreeView. A
    /// selected folder gets the new folder as its last child, while a selected entry (image index
    /// 2) gets it inserted among its siblings at the entry's position.
    /// </summary>
    private void butFolder_click(Object source, EventArgs e)
    {
        if (m_renameForm == null)
            m_renameForm = new RenameForm();
        // The rename dialog is shared by several commands, so its caption is saved here and
        // restored both on the duplicate-name exit and after the dialog closes.
        string str = m_renameForm.Text;
        m_renameForm.Text = msg[6];
        setModalFormLocation(m_renameForm);
        if (m_renameForm.ShowDialog((IWin32Window)this) == DialogResult.OK)
        {
            bool replace = true;
            string name = m_renameForm.getNameString();
            TreeNode node = treeViewMat.SelectedNode;
            string[] path;
            // For a folder, the lookup path is the current path extended by the folder's name; for
            // an entry, the current path is used as it is.
            if (node.SelectedImageIndex != 2)
            {
                path = addStringToPath(node);
                replace = false;
            }
            else
            {
                path = m_treePath;
            }
            // If a node with this name already exists at the target path, the command stops with a
            // message and nothing is added.
            fo.material.MatTreeNode treeNode = getMatTreeNode(m_nodeIndex, path, name);
            if (treeNode != null)
            {
                MessageBox.Show((IWin32Window)this, foStrings.IDS_ELEM_EXIST, foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_renameForm.Text = str;
                return;
            }
            // The selection's own model node is found by its text under m_treePath. For an entry,
            // that node's parent becomes the container.
            fo.material.MatTreeNode parent = getMatTreeNode(m_nodeIndex, m_treePath, node.Text);
            if (node.SelectedImageIndex == 2)
                parent = parent.Parent;
            else
                replace = false;
            MatTreeNode mnode = new MatTreeNode(name);
            TreeNode childNode = new TreeNode(name);
            // Inserting at node.Index in both trees keeps the model's child order equal to the
            // TreeView order. For example, an entry at index 3 moves to index 4 behind the new
            // folder.
            if (replace)
            {
                int index = node.Index;
                parent.insertNode(index, mnode);
                node.Parent.Nodes.Insert(index, childNode);
            }
            else
            {
                parent.addNode(mnode);
                node.Nodes.Add(childNode);
                node.Expand();
            }
            childNode.Tag = mnode;
            // Image index 0 is what the other handlers tell apart from entries, which carry image
            // index 2.
            setImageIndex(childNode, 0);
        }
        m_renameForm.Text = str;
    }

    /// <summary>
    /// Renames the selected node. For an entry in an assortment editor, the dialog edits three
    /// parts and the shown name is built from them by Assortment.getListObjectName; every other
    /// node uses a single string.
    /// </summary>
    private void butRename_click(Object source, EventArgs e)
    {
        if (m_renameForm == null)
            m_renameForm = new RenameForm();
        TreeNode node = treeViewMat.SelectedNode;
        if (node.ImageIndex != 2)
        {
            m_renameForm.setNameString(node.Text);
        }
        else if (m_data is Assortment)
        {
            // The selected entry's stored object is looked up by its text and cast to Assortment
            // to fill the dialog's three fields.
            Assortment ntex = (Assortment)getMatTreeNode(m_nodeIndex, m_treePath, node.Text).Data;
            m_renameForm.setNameStrings(new string[] { ntex.TypeName, ntex.DimentionType, ntex.MaterialName });
        }
        else
        {
            m_renameForm.setNameString(node.Text);
        }
        setModalFormLocation(m_renameForm);
        if (m_renameForm.ShowDialog((IWin32Window)this) == DialogResult.OK)
        {
            string name = null;
            string[] names = null;
            if (node.ImageIndex != 2)
            {
                name = m_renameForm.getNameString();
            }
            else if (m_data is Assortment)
            {
                names = m_renameForm.getNameStrings();
                name = Assortment.getListObjectName(names[0], names[1], names[2]);
            }
            else
            {
                name = m_renameForm.getNameString();
            }
            // The duplicate check always searches m_treePath, and an existing node with the new
            // name stops the rename with a message.
            fo.material.MatTreeNode treeNode = getMatTreeNode(m_nodeIndex, m_treePath, name);
            if (treeNode != null)
            {
                MessageBox.Show((IWin32Window)this, foStrings.IDS_ELEM_EXIST, foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The model object is renamed first, then the TreeView text, and for an entry also the
            // open record, so the editor shows the same name as the tree.
            treeNode = getMatTreeNode(m_nodeIndex, m_treePath, node.Text);
            MatTreeNode mnode = treeNode;
            ListObject mm = mnode.Data;
            mm.Name = name;
            node.Text = name;
            if (node.ImageIndex == 2)
            {
                m_data.Name = name;
                if (m_data is MaterialProp)
                {
                    edtName.Text = name;
                }
                else if (m_data is Assortment)
                {
                    // Both m_data and the stored tree object are given the three parts, and the
                    // panel boxes are refreshed to match.
                    Assortment nmm;
                    nmm = (Assortment)m_data;
                    nmm.TypeName = names[0];
                    nmm.DimentionType = names[1];
                    nmm.MaterialName = names[2];
                    nmm = (Assortment)mm;
                    nmm.TypeName = names[0];
                    nmm.DimentionType = names[1];
                    nmm.MaterialName = names[2];
                    m_aCtrl.edtTypeName.Text = names[0];
                    m_aCtrl.edtDimentionType.Text = names[1];
                    m_aCtrl.edtMaterialName.Text = names[2];
                }
            }
        }
    }

    /// <summary>
    /// Deletes the selected node after a Yes confirmation. Folders use msg index 10 and entries
    /// index 8, and the message at the following index explains a refusal, so each pair must stay
    /// adjacent in msg.
    /// </summary>
    private void butDelete_click(Object source, EventArgs e)
    {
        TreeNode node = treeViewMat.SelectedNode;
        int ind = 10;
        if (node.ImageIndex == 2)
            ind = 8;
        string str = msg[ind];
        if (MessageBox.Show((IWin32Window)this, str + node.Text, this.Text,
            MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            return;
        fo.material.MatTreeNode mnode = getMatTreeNode(m_nodeIndex, m_treePath, node.Text);
        // If isContainsUsableNode is true for the node, it is kept and neither tree changes.
        if ((mnode != null) && (mnode.isContainsUsableNode()))
        {
            str = msg[ind + 1];
            MessageBox.Show((IWin32Window)this, str, foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        TreeNode parent = node.Parent;
        // The TreeView node is removed first; updateVisualParam then gets the model node before
        // mnode.remove detaches it.
        node.Remove();
        if (mnode != null)
        {
            updateVisualParam(mnode);
            mnode.remove();
        }
        // The parent captured before Remove is used here, because a removed TreeNode no longer
        // reports a parent. The parent is collapsed once its last child is gone.
        if (parent.GetNodeCount(false) == 0)
            parent.Collapse();
    }

    /// <summary>
    /// Cut is a copy followed by the normal delete, including its confirmation and usage check. If
    /// the user declines, or the delete is refused, the node stays in the tree after being copied.
    /// </summary>
    private void butCut_click(Object source, EventArgs e)
    {
        if (toClipboard())
        {
            butDelete_click(butDelete, e);
        }
    }

    private void butCopy_click(Object source, EventArgs e)
    {
        toClipboard();
    }

    private void butPast_click(Object source, EventArgs e)
    {
        fromClipboard();
    }

    /// <summary>
    /// Stores the edited record in the tree. If no node with its name exists at the target path, a
    /// copy is added as a new entry and then moved one place down; otherwise an existing entry with
    /// that name is overwritten in place.
    /// </summary>
    private void butSet_click(Object source, EventArgs e)
    {
        TreeNode node = treeViewMat.SelectedNode;
        int index = node.ImageIndex;
        int ind = 0;
        string[] path = null;
        // With an entry selected, its siblings at m_treePath are searched; with a folder selected,
        // that folder's children are searched.
        if (index == 2)
        {
            path = m_treePath;
        }
        else
        {
            path = addStringToPath(node);
        }
        fo.material.MatTreeNode treeNode = getMatTreeNode(m_nodeIndex, path, m_data.Name);
        bool isNewNode = false;
        if (treeNode == null)
        {
            isNewNode = true;
            // The node returned for a null name is used as the container that receives the new
            // entry.
            treeNode = getMatTreeNode(m_nodeIndex, path, null);
            ListObject nMat = null;
            if (m_data is MaterialProp)
            {
                MaterialProp mat = (MaterialProp)m_data;
                // Operation and accessory links are cleared before getMaterial(true) runs, and the
                // use count is zeroed just before the copy is built.
                mat.operation = null;
                mat.accessoryMat = null;
                getMaterial(true);
                mat.usedCount = 0;
                // The stored object is a new MaterialProp built from the edited one, and it is
                // then given its own empty ScrapList.
                nMat = new MaterialProp(mat);
                ((MaterialProp)nMat).scrap = new ScrapList();
            }
            else if (m_data is Assortment)
            {
                Assortment assort = (Assortment)m_data;
                assort.Operation = null;
                assort.AccessoryMat = null;
                getMaterial(true);
                assort.usedCount = 0;
                nMat = new Assortment(assort);
            }
            fo.material.MatTreeNode mnode = new MatTreeNode(nMat);
            TreeNode tnode = new TreeNode(nMat.Name);
            tnode.Tag = mnode;
            // With an entry selected, the new entry is inserted at that entry's index in both
            // trees; with a folder selected, it is appended as a child and the folder is expanded.
            if (index == 2)
            {
                ind = node.Index;
                treeNode.insertNode(ind, mnode);
                node.Parent.Nodes.Insert(ind, tnode);
                // After the insert, the node at ind is the new one, and it becomes the selection.
                node = node.Parent.Nodes[ind];
            }
            else
            {
                treeNode.addNode(mnode);
                node.Expand();
                node.Nodes.Add(tnode);
                node = tnode;
            }
            setImageIndex(tnode, 2);
            treeViewMat.SelectedNode = node;
        }
        else
        {
            // The existing model node's index is used to look at the TreeView node in the same
            // position. If that node is a folder, the store is refused with a message.
            bool isLeaf = false;
            try
            {
                ind = treeNode.getIndex();
                if ((index != 2) && (node.Nodes[ind].ImageIndex == 2))
                {
                    isLeaf = true;
                }
                else if ((index == 2) && (node.Parent.Nodes[ind].ImageIndex == 2))
                {
                    isLeaf = true;
                }
            }
            catch (Exception)
            {
                isLeaf = true;
            }
            if (!isLeaf)
            {
                MessageBox.Show((IWin32Window)this, msg[12], foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // Before the overwrite, the use counts of the edited record's producer, currency
                // and face, back and edge textures each drop by one. getMaterial(true) then runs,
                // and copyFrom replaces every field except the scrap list, which is saved
                // beforehand and put back.
                if (m_data is MaterialProp)
                {
                    MaterialProp matProp = (MaterialProp)m_data;
                    if (matProp.producer != null)
                        matProp.producer.usedCount--;
                    if (matProp.currency != null)
                        matProp.currency.usedCount--;
                    if (matProp.face != null)
                        matProp.face.usedCount--;
                    if (matProp.back != null)
                        matProp.back.usedCount--;
                    if (matProp.edge != null)
                        matProp.edge.usedCount--;
                    getMaterial(true);
                    MaterialProp prop = (MaterialProp)treeNode.Data;
                    ScrapList sl = prop.scrap;
                    prop.copyFrom(matProp);
                    prop.scrap = sl;
                }
                else if (m_data is Assortment)
                {
                    // The assortment branch decrements the producer, currency, visual property and
                    // section contour counts, then copies everything with copyFrom.
                    Assortment converter1 = (Assortment)m_data;
                    if (converter1.Producer != null)
                        converter1.Producer.usedCount--;
                    if (converter1.Currency != null)
                        converter1.Currency.usedCount--;
                    if (converter1.visualProp != null)
                        converter1.visualProp.usedCount--;
                    if (converter1.getSectionContour() != null)
                        converter1.getSectionContour().decreaseUsedCount(1);                   
                    getMaterial(true);
                    Assortment converter = (Assortment)treeNode.Data;
                    converter.copyFrom(converter1);
                }
                // An index below 2 means a folder is selected, so the overwritten entry is its
                // child at ind; otherwise it is a sibling at ind.
                if (index < 2)
                {
                    treeViewMat.SelectedNode = node.Nodes[ind];
                }
                else
                {
                    treeViewMat.SelectedNode = node.Parent.Nodes[ind];
                }
            }
        }
        // Only a newly added entry is moved. With a folder selected it is already last, so
        // moveDown returns at once; with an entry selected it ends just after that entry.
        if (isNewNode)
            moveDown();
    }

    /// <summary>
    /// Swaps the selected node with its previous sibling in the TreeView, then in the model. For
    /// example, at index 3 the sibling at 2 is removed and reinserted at 3, leaving the selection
    /// at 2.
    /// </summary>
    private void moveUp()
    {
        TreeNode node = treeViewMat.SelectedNode;
        if (node.PrevNode == null)
            return;
        int index = node.Index;
        node = node.Parent;
        TreeNode tnode = node.Nodes[index - 1];
        node.Nodes[index - 1].Remove();
        node.Nodes.Insert(index, tnode);
        // The sibling that was moved is passed to expandNodeByImage after it is reinserted.
        expandNodeByImage(tnode);
        // The model container is fetched with a null name at m_treePath, and the same two indices
        // are swapped there, so both orders stay equal.
        fo.material.MatTreeNode treeNode = getMatTreeNode(m_nodeIndex, m_treePath, null);
        treeNode.changeNodes(index, index - 1);
        node = treeViewMat.SelectedNode;
        // The move buttons are recomputed from the new position and are enabled only while
        // canWriteDataBank is true.
        btnMoveUp.Enabled = ((node.PrevNode != null) && canWriteDataBank);
        btnMoveDown.Enabled = ((node.NextNode != null) && canWriteDataBank);
    }

    private void mnuMoveUp_click(Object source, EventArgs e)
    {
        moveUp();
    }

    /// <summary>
    /// Mirror of moveUp: at index 3 the sibling at 4 is removed and reinserted at 3, so the
    /// selection ends at 4.
    /// </summary>
    private void moveDown()
    {
        TreeNode node = treeViewMat.SelectedNode;
        if (node.NextNode == null)
            return;
        int index = node.Index;
        node = node.Parent;
        TreeNode tnode = node.Nodes[index + 1];
        node.Nodes[index + 1].Remove();
        node.Nodes.Insert(index, tnode);
        expandNodeByImage(tnode);
        fo.material.MatTreeNode treeNode = getMatTreeNode(m_nodeIndex, m_treePath, null);
        treeNode.changeNodes(index, index + 1);
        node = treeViewMat.SelectedNode;
        btnMoveUp.Enabled = ((node.PrevNode != null) && canWriteDataBank);
        btnMoveDown.Enabled = ((node.NextNode != null) && canWriteDataBank);
    }

    private void mnuMoveDown_click(Object source, EventArgs e)
    {
        moveDown();
    }

    /// <summary>
    /// The menu items copy the enabled state of their matching buttons, while the move items are
    /// worked out from position. For example, at index 2 of 5 siblings, up is on (2 &gt; 0) and
    /// down is on (5 - 2 &gt; 1); both are off when m_treePath is null.
    /// </summary>
    private void contextMenu_popup(Object source, EventArgs e)
    {
        nmuRename.Enabled = butRename.Enabled;
        mnuFolder.Enabled = butFolder.Enabled;
        mnuCut.Enabled = butCut.Enabled;
        mnuCopy.Enabled = butCopy.Enabled;
        mnuPaste.Enabled = butPast.Enabled;
        mnuDelete.Enabled = butDelete.Enabled;
        bool ena1 = true, ena2 = true;
        if (m_treePath == null)
        {
            ena1 = false;
            ena2 = false;
        }
        else
        {
            TreeNode node = treeViewMat.SelectedNode;
            int index = node.Index;
            int count = node.Parent.GetNodeCount(false);
            ena1 = index > 0;
            ena2 = (count - index) > 1;
        }
        mnuMoveUp.Enabled = ena1;
        mnuMoveDown.Enabled = ena2;
    }

    /// <summary>
    /// Deletes the selected operation unless its usedCount is above zero. It releases one count on
    /// the operation's currency, then removes the same index from m_operationList and listBoxOp so
    /// the two stay aligned.
    /// </summary>
    private void butDelOp_click(Object source, EventArgs e)
    {
        int index = listBoxOp.SelectedIndex;
        fo.material.OperationProp op = (fo.material.OperationProp)m_operationList.getItem(index);
        if (op.usedCount > 0)
        {
            MessageBox.Show((IWin32Window)this, msg[14], foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        if (op.currency != null)
        {
            op.currency.usedCount--;
        }
        m_operationList.removeItem(index);
        listBoxOp.Items.RemoveAt(index);
        // The selection stays at the same index, or steps back one when the last item was removed;
        // for example, deleting index 4 of 5 selects index 3. An empty list disables the delete,
        // rename and set buttons.
        if (listBoxOp.Items.Count == 0)
        {
            butDelOp.Enabled = false;
            butRenameOp.Enabled = false;
            butSetMatOp.Enabled = false;
        }
        else if (listBoxOp.Items.Count > index)
        {
            listBoxOp.SelectedIndex = index;
        }
        else
        {
            listBoxOp.SelectedIndex = index - 1;
        }
    }

    /// <summary>
    /// Renames the selected operation. FindStringExact matches without regard to case, so a name
    /// differing only in case from any item, including the current one, is rejected.
    /// </summary>
    private void butRenameOp_click(Object source, EventArgs e)
    {
        if (m_renameForm == null)
            m_renameForm = new RenameForm();
        int index = listBoxOp.SelectedIndex;
        string str = listBoxOp.SelectedItem.ToString();
        string nameStr = string.Copy(str);
        m_renameForm.setNameString(str);
        setModalFormLocation(m_renameForm);
        if (m_renameForm.ShowDialog((IWin32Window)this) == DialogResult.OK)
        {
            str = m_renameForm.getNameString();
            if (listBoxOp.FindStringExact(str) != -1)
            {
                MessageBox.Show((IWin32Window)this, msg[15], foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            m_operationList.getItem(index).Name = string.Copy(str);
            // The new text is inserted at the old index before the old text is removed by value,
            // so the item ends up at the same index; Remove deletes the first item equal to the
            // old name.
            listBoxOp.Items.Insert(index, str);
            listBoxOp.Items.Remove(nameStr);
            listBoxOp.SelectedIndex = index;
            // setMaterialOp runs only after both the list and the stored operation carry the new
            // name.
            setMaterialOp();
        }
    }
}

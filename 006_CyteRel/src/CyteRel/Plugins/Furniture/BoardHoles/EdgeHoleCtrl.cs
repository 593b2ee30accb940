/*
 * Lets the user pick and edit the edge profile and edge material of a board hole, writing the
 * choices into the hole's first edge. The owner calls setBoardParam for the face and back
 * materials and the thickness, and setEdgeData to fill the tree from the RootEdge held on
 * BoardHolesForm. setHole then normalises the hole's edge, finds or creates the matching bank
 * edge, selects it and loads its material. After that, tree selection, the rotate check box and
 * the material control each rebuild m_hole._edge[0] from curEdge, m_edgeMat and m_matType. The
 * edit button locks the edge bank through the parent form and edits a group either in
 * EditGrooveForm or in a modal EditEdgeParamForm.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using fo.Edges;
using fo.material;
using CyteRel.bCAD4;
using CyteRel.UILibrary;
using CyteRel.Plugins.Furniture.Boards;

namespace CyteRel.Plugins.Furniture.BoardHoles
{
    [ToolboxItem(true)]
	public partial class EdgeHoleCtrl : UserControl
	{
		protected override void Dispose(bool disposing)
		{ 
			if (disposing && components != null)
				{ 
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the child controls from resources and wires the handlers that drive the control:
		/// tree selection, the edit button, the rotate check box and the two material events.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EdgeHoleCtrl));
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.lVParam = new System.Windows.Forms.ListView();
            this.lblEdgeMat = new System.Windows.Forms.Label();
            this.tVEdgeType = new System.Windows.Forms.TreeView();
            this.butEdit = new System.Windows.Forms.Button();
            this.chBoxRotate = new System.Windows.Forms.CheckBox();
            this.selEdgeMat = new fo.ui.SelectMatCtrl(false);
            this.picBoxPreview = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // lVParam
            // 
            this.lVParam.AccessibleDescription = null;
            this.lVParam.AccessibleName = null;
            resources.ApplyResources(this.lVParam, "lVParam");
            this.lVParam.AutoArrange = false;
            this.lVParam.BackgroundImage = null;
            this.lVParam.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.lVParam.Font = null;
            this.lVParam.FullRowSelect = true;
            this.lVParam.GridLines = true;
            this.lVParam.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lVParam.MultiSelect = false;
            this.lVParam.Name = "lVParam";
            this.lVParam.UseCompatibleStateImageBehavior = false;
            this.lVParam.View = System.Windows.Forms.View.Details;
            // 
            // lblEdgeMat
            // 
            this.lblEdgeMat.AccessibleDescription = null;
            this.lblEdgeMat.AccessibleName = null;
            resources.ApplyResources(this.lblEdgeMat, "lblEdgeMat");
            this.lblEdgeMat.Font = null;
            this.lblEdgeMat.Name = "lblEdgeMat";
            // 
            // tVEdgeType
            // 
            this.tVEdgeType.AccessibleDescription = null;
            this.tVEdgeType.AccessibleName = null;
            resources.ApplyResources(this.tVEdgeType, "tVEdgeType");
            this.tVEdgeType.BackgroundImage = null;
            this.tVEdgeType.Font = null;
            this.tVEdgeType.HideSelection = false;
            this.tVEdgeType.Name = "tVEdgeType";
            this.tVEdgeType.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tVEdgeType_afterSelect);
            // 
            // butEdit
            // 
            this.butEdit.AccessibleDescription = null;
            this.butEdit.AccessibleName = null;
            resources.ApplyResources(this.butEdit, "butEdit");
            this.butEdit.BackgroundImage = null;
            this.butEdit.Font = null;
            this.butEdit.Name = "butEdit";
            this.butEdit.Click += new System.EventHandler(this.butEdit_click);
            // 
            // chBoxRotate
            // 
            this.chBoxRotate.AccessibleDescription = null;
            this.chBoxRotate.AccessibleName = null;
            resources.ApplyResources(this.chBoxRotate, "chBoxRotate");
            this.chBoxRotate.BackgroundImage = null;
            this.chBoxRotate.Font = null;
            this.chBoxRotate.Name = "chBoxRotate";
            this.chBoxRotate.CheckStateChanged += new System.EventHandler(this.chBoxRotate_checkStateChanged);
            // 
            // selEdgeMat
            // 
            this.selEdgeMat.AccessibleDescription = null;
            this.selEdgeMat.AccessibleName = null;
            resources.ApplyResources(this.selEdgeMat, "selEdgeMat");
            this.selEdgeMat.BackgroundImage = null;
            this.selEdgeMat.FormCaption = "Select material";
            this.selEdgeMat.MaterialType = 2;
            this.selEdgeMat.Name = "selEdgeMat";
            this.selEdgeMat.ShowBackMatNode = true;
            this.selEdgeMat.ShowDeleteButton = true;
            this.selEdgeMat.ShowDeleteNode = true;
            this.selEdgeMat.ShowFaceMatNode = true;
            this.selEdgeMat.ShowKeepCurrentNode = true;
            this.selEdgeMat.ShowMaterialList = true;
            this.selEdgeMat.ShowSelectTexture = false;
            this.selEdgeMat.ShowThickness = true;
            this.selEdgeMat.TextureAngle = 0;
            this.selEdgeMat.MatBeforeChangeEvent += new fo.ui.MatBeforeChangeEventHandler(this.selEdgeMat_matBeforeChangeEvent);
            this.selEdgeMat.MatChangeEvent += new System.EventHandler(this.selEdgeMat_matChangeEvent);
            // 
            // picBoxPreview
            // 
            this.picBoxPreview.AccessibleDescription = null;
            this.picBoxPreview.AccessibleName = null;
            resources.ApplyResources(this.picBoxPreview, "picBoxPreview");
            this.picBoxPreview.BackgroundImage = null;
            this.picBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picBoxPreview.Font = null;
            this.picBoxPreview.ImageLocation = null;
            this.picBoxPreview.Name = "picBoxPreview";
            this.picBoxPreview.TabStop = false;
            // 
            // EdgeHoleCtrl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.lVParam);
            this.Controls.Add(this.lblEdgeMat);
            this.Controls.Add(this.butEdit);
            this.Controls.Add(this.chBoxRotate);
            this.Controls.Add(this.tVEdgeType);
            this.Controls.Add(this.picBoxPreview);
            this.Controls.Add(this.selEdgeMat);
            this.Name = "EdgeHoleCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPreview)).EndInit();
            this.ResumeLayout(false);

		}

        /// <summary>
        /// Shown when a chosen leaf edge does not suit the current board thickness.
        /// </summary>
        private string ERROR1_MSG = foStrings.IDS_EDGE_ERROR2;
        public EdgeHoleCtrl(BoardHolesForm parent, bCADEditor ctxt)
        {
            // _mainForm is stored first because most methods read or write its _rootEdge and
            // _grooveForm.
            _mainForm = parent;
            InitializeComponent();
            init();
            _ctxt = ctxt;
            selEdgeMat.setContext(ctxt);
        }
        /// <summary>
        /// The parameter editor is created once here and reused by every edit-button click.
        /// </summary>
        private void init()
        {
            editForm = new EditEdgeParamForm();
            editForm.Owner = ParentForm;
        }

        /// <summary>
        /// Called after an edit finishes: rebuilds the tree from the parent's current root edge and
        /// drops the groove form reference.
        /// </summary>
        public void EditEdgeOK()
        {
            this.setEdgeData(_mainForm._rootEdge);
            m_new_edge = true;
            _mainForm._grooveForm = null;
        }

        /// <summary>
        /// The face and back materials feed the face and back choices of the material control; the
        /// thickness must be set before setHole, otherwise the default of 60 is used in every
        /// suitability check.
        /// </summary>
        public virtual void setBoardParam(fo.Material matFace, fo.Material matBack, double t)
        {
            selEdgeMat.setFaceMaterial(matFace);
            selEdgeMat.setBackMaterial(matBack);
            this.t = t;
            setThicknessForEdge();
        }

        /// <summary>
        /// Order matters: checkHoleEdge guarantees m_hole._edge[0] exists, setEdge needs it to find
        /// the bank edge, and setMaterial reads the material setEdge left there.
        /// </summary>
        public virtual void setHole(fo.BoardHole hole)
        {
            if (hole == null) {
                throw new System.ApplicationException("hole == null");
            }
            this.m_hole = hole;
            checkHoleEdge();
            this.setEdge();
            this.setMaterial();
        }
        public virtual void setMaterialTree(MatTreeNode tree)
        {
            this.m_tree = tree;
        }
        private string NO_BANK_FAV = foStrings.IDS_ABSENT_MATERIAL;
        private string ERROR = foStrings.IDS_ERROR;

        /// <summary>
        /// Pushes the thickness into both the bank tree and the simple fallback edge.
        /// </summary>
        private void setThicknessForEdge()
        {
            if (_mainForm._rootEdge != null)
                _mainForm._rootEdge.setBoardThickness(t);
            simp.setBoardThickness(t);
        }


        /// <summary>
        /// A null edge is still stored on the parent form, but the tree is then left as it was.
        /// </summary>
        public virtual void setEdgeData(RootEdge edge)
        {
            _mainForm._rootEdge = edge;

            if (edge == null) return;

            tVEdgeType.BeginUpdate();
            tVEdgeType.Nodes.Clear();
            // getRootEdgeTree also links each edge to its tree node through AttachedObj, which
            // selectTreeViewItem and setMissingEdge rely on.
            TreeNodeEdge root = _mainForm._rootEdge.getRootEdgeTree(true, 1);
            tVEdgeType.Nodes.Add(root);
            tVEdgeType.CollapseAll();
            tVEdgeType.EndUpdate();
        }

        /// <summary>
        /// A hole without an edge gets a simple edge carrying the last material and type this
        /// control held (null and 0 on first use). curEdge here is still the edge from the previous
        /// hole, so a hole is also reset to the simple edge when that edge no longer suits
        /// thickness t.
        /// </summary>
        private void checkHoleEdge()
        {
            if (m_hole._edge == null || m_hole._edge.Length == 0 || m_hole._edge[0] == null)
            {
                m_hole._edge = new fo.Edge[1];
                m_hole._edge[0] = simp.getEdge();
                m_hole._edge[0]._material = getMaterial(m_edgeMat);
                m_hole._edge[0].material_type = m_matType;
            }
            if (curEdge!=null && !curEdge.isSuitableForThickness(t))
            {
                m_hole._edge[0] = simp.getEdge();
                m_hole._edge[0]._material = getMaterial(m_edgeMat);
                m_hole._edge[0].material_type = m_matType;
            }
        }

        private IEdge getSimpleEdge()
        {
            if (_mainForm._rootEdge != null)
                return _mainForm._rootEdge.find(EdgeSimple.EdgeSimpleGuid);
            return null;
        }

        /// <summary>
        /// Finds the group holding the hole's edge; with no group it falls back to the simple edge,
        /// and inside a group it returns the matching child, creating it when absent. A non-group
        /// match is returned as is.
        /// </summary>
        private IEdge getBankEdgeForSet(fo.Edge param)
        {
            IEdge res = fo.FurUtil.findEdgeGroup(_mainForm._rootEdge, param);
            if (res == null) {
                res = getSimpleEdge();
            }
            else if (res.GroupEdge)
            {
                IEdge child = fo.FurUtil.findEdge(res, param);
                if (child == null)
                {
                    child = setMissingEdge(res, param);
                }
                res = child;
            }
            return res;
        }

        /// <summary>
        /// Works on a copy, so rotation and stored parameters never change the bank edge; if the
        /// copy does not suit thickness t, a plain copy of the simple edge replaces it, and the
        /// hole's parameters are lost.
        /// </summary>
        private void setEdge()
        {
            IEdge edge = getBankEdgeForSet(m_hole._edge[0]);
            if (edge==null)
                return;
            curEdge = edge.Copy();
            curEdge.Rotated = m_hole._edge[0].rotate;
            curEdge.setParameters(m_hole._edge[0].getEdgeParam());
            if (!curEdge.isSuitableForThickness(t))
            {
                edge = getSimpleEdge();
                curEdge = edge.Copy();
                curEdge.Rotated = m_hole._edge[0].rotate;
            }

            m_edge_name = curEdge.Name;
            // Read before the check box changes: its handler writes them into the hole's edge.
            m_edgeMat = getMaterial(m_hole._edge[0]._material);
            m_matType = m_hole._edge[0].material_type;
            chBoxRotate.Checked = m_hole._edge[0].rotate;

            m_edgeMat = getMaterial(m_hole._edge[0]._material);
            m_matType = m_hole._edge[0].material_type;
            // Writes the chosen edge into the hole before the tree selection changes.
            this.copyToHoleEdge();
            // Setting SelectedNode can raise AfterSelect, whose handler copies the bank edge again
            // for a leaf node.
            selectTreeViewItem(edge);
        }
        /// <summary>
        /// getEdge yields a new edge object, so material and type have to be applied again; the
        /// material is copied so the hole never shares the instance kept in m_edgeMat.
        /// </summary>
        private void copyToHoleEdge()
        {
            m_hole._edge[0] = curEdge.getEdge();
            m_hole._edge[0]._material = getMaterial(m_edgeMat);
            m_hole._edge[0].material_type = m_matType;
        }

        /// <summary>
        /// Adds the new child both to the edge model and under the parent's tree node, so the tree
        /// stays in step with the bank without a full rebuild.
        /// </summary>
        private IEdge setMissingEdge(IEdge parent, fo.Edge edge) {
            IEdge child = parent.getEdgeForParameters();
            child.fromEdge(edge);
            parent.addEdge(child);

            TreeNodeEdge pnode = (TreeNodeEdge)parent.AttachedObj;
            TreeNodeEdge cnode = child.getEdgeTree(true);
            pnode.Nodes.Add(cnode);
            return child;
        }

        private void selectTreeViewItem(IEdge edge)
        {
            tVEdgeType.SelectedNode = (TreeNode)edge.AttachedObj;
        }

        /// <summary>
        /// Null passes through unchanged; any other material comes back as a new copy.
        /// </summary>
        private fo.Material getMaterial(fo.Material material) {
            if (material == null)
                return material;
            return new fo.Material(material);
        }

        /// <summary>
        /// Centres the form on this control. Example: a 400x300 control whose centre is at screen
        /// (300,250) and a 200x100 form give a location of (200,200).
        /// </summary>
        private void setModalFormLocation(Form form) {
            Point location = PointToScreen(new Point(Width/2, Height/2));
            location.X -= form.Width/2;
            location.Y -= form.Height/2;
            form.Location = location;
        }

		private void setMaterial()
		{
			// Type 1 marks the face node and type 2 the back node of the material control; any
			// other value counts as the edge's own material.
			this.selEdgeMat.setMaterial(this.m_hole._edge[0]._material, this.m_hole._edge[0].material_type==1, this.m_hole._edge[0].material_type == 2);
			this.m_edgeMat = this.getMaterial(this.m_hole._edge[0]._material);
			this.m_matType = this.m_hole._edge[0].material_type;
		}

        /// <summary>
        /// Lists the parameter names; values are filled only for non-group edges, and each value
        /// goes into the row of the same index, so getParameters must not return more values than
        /// there are names.
        /// </summary>
        private void fillEdgeParameters(IEdge edge) {
            lVParam.BeginUpdate();
            lVParam.Items.Clear();
            if (edge.ParametersCount>0) {
                string[] names = edge.ParametersName();
                for (int i = 0; i<names.Length; i++) {
                    lVParam.Items.Add(names[i]);
                }
                if (!edge.GroupEdge) {
                    double[] p = edge.getParameters();
                    for (int i = 0; i<p.Length; i++) {
                        lVParam.Items[i].SubItems.Add(p[i].ToString());
                    }
                }
            }
            lVParam.EndUpdate();
        }

        private void tVEdgeType_afterSelect(object source, TreeViewEventArgs e) 
        {
            // Every node in the tree is a TreeNodeEdge built by getEdgeTree or getRootEdgeTree.
            fo.Edges.TreeNodeEdge cEdge = ((fo.Edges.TreeNodeEdge)e.Node);
            IEdge edgeObject = cEdge.EdgeObject;

            picBoxPreview.Image = edgeObject.EdgePicture;
            // Editing needs an editable edge and a databank that can be locked for writing.
            butEdit.Enabled = edgeObject.Editable && EdgeReadWrite.canLock();

            fillEdgeParameters(edgeObject);

            // Group nodes only show their picture and parameter names; the hole keeps its current
            // edge.
            if (!edgeObject.GroupEdge)
            {
                if (!edgeObject.isSuitableForThickness(t))
                {
                    MessageBox.Show(this, ERROR1_MSG, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    // Moving the selection to the parent group raises this handler again for a
                    // group node, which leaves the hole's edge unchanged.
                    tVEdgeType.SelectedNode = cEdge.Parent;
                    return;
                }

                this.curEdge = edgeObject.Copy();
                curEdge.Rotated = chBoxRotate.Checked;

                m_edge_name = curEdge.Name;

                copyToHoleEdge();
            }
        }

        /// <summary>
        /// Before the first edge is chosen, the box only changes its own state.
        /// </summary>
        private void chBoxRotate_checkStateChanged(object source, EventArgs e) 
        {
            if (curEdge != null)
            {
                curEdge.Rotated = chBoxRotate.Checked;
                copyToHoleEdge();
            }
        }

        public bool m_new_edge = false;
        /// <summary>
        /// Rebuilds the child nodes of the selected group, or of the selected leaf's group, from
        /// the group's current edge list, then ends the base edit on the root edge. A tree
        /// selection is required.
        /// </summary>
        public void OnNewEdge()
        {
            TreeNodeEdge selected = (TreeNodeEdge)tVEdgeType.SelectedNode;
            IEdge parent = selected.EdgeObject;
            if (!parent.GroupEdge)
            {
                selected = (TreeNodeEdge)selected.Parent;
                parent = selected.EdgeObject;
            }
            List<IEdge> childs = parent.AllEdges;

            tVEdgeType.BeginUpdate();
            selected.Nodes.Clear();
            try {
                for (int i = 0; i < childs.Count; i++) {
                    selected.Nodes.Add(childs[i].getEdgeTree(true));
                }
                selected.Expand();
            }
            catch (Exception) {}
            tVEdgeType.EndUpdate();

            _mainForm._rootEdge.endEditBase();
        }
		/// <summary>
		/// Label appended as the last entry of the parameter editor's names.
		/// </summary>
		private string NAMESTRING = foStrings.IDS_DE_SIGN;
		private EditEdgeParamForm editForm;
		private void butEdit_click(object source, EventArgs e) {
            // All editing runs under the lock taken by StartEditBase and ends with EndEditBase or
            // CancelEditBase on the parent form.
            if (_mainForm.StartEditBase())
            {
                TreeNodeEdge current = (TreeNodeEdge)tVEdgeType.SelectedNode;
                IEdge currentEdge = current.EdgeObject;

                // Edits always work on a group, so a selected leaf is replaced by its parent.
                if (!currentEdge.GroupEdge)
                {
                    current = (TreeNodeEdge)current.Parent;
                    currentEdge = current.EdgeObject;
                }

                if (currentEdge is EdgeFreeBoard)
                {
                    // For free-board edges the parent form is closed with OK and InsertState 10,
                    // and editing goes on in the groove form; the cast requires the group to be an
                    // EdgeSlot.
                    this._mainForm._grooveForm = new EditGrooveForm(fo.FurnitureObject._ctxt);
                    this._mainForm._grooveForm.setEdges((EdgeSlot)currentEdge);
                    setModalFormLocation(this._mainForm._grooveForm);

                    _mainForm.InsertState = 10;
                    _mainForm.DialogResult = DialogResult.OK;
                    _mainForm.Close();
                }
                else
                {
                    // One extra slot holds the name label. Example: three parameters give slots 0
                    // to 2 for names and slot 3 for NAMESTRING; ParametersName is expected to
                    // return ParametersCount names.
                    string[] pnames = new string[currentEdge.ParametersCount + 1];
                    string[] ps = currentEdge.ParametersName();
                    for (int i = 0; i < ps.Length; i++)
                    {
                        pnames[i] = ps[i];
                    }
                    pnames[ps.Length] = NAMESTRING;

                    editForm.setEdgeParamName(pnames, currentEdge.ParametersType());

                    editForm.setEdgeParam(currentEdge, currentEdge.AllEdges);
                    editForm.setHeader(current.Text);
                    setModalFormLocation(this.editForm);
                    if (editForm.ShowDialog(this.ParentForm) == DialogResult.OK)
                    {
                        IEdge[] ee = editForm.BoardEdges;
                        // The group's children are replaced by the edited list and its tree nodes
                        // rebuilt from it.
                        currentEdge.setEdges(ee);
                        tVEdgeType.BeginUpdate();
                        current.Nodes.Clear();
                        try
                        {
                            for (int i = 0; i < ee.Length; i++)
                            {
                                current.Nodes.Add(ee[i].getEdgeTree(true));
                            }
                            current.Expand();
                        }
                        catch (Exception) { }
                        tVEdgeType.EndUpdate();
                        this._mainForm.EndEditBase();
                    }
                    else
                    {
                        this._mainForm.CancelEditBase();
                    }
                }
            }
            else
            {
                MessageBox.Show(foStrings.MSG_EDGES_Databank_Unable_Write, foStrings.ID_ERR_CAP, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Disabled so the failed lock is not retried from this button until a later tree
                // selection enables it again.
                butEdit.Enabled = false;
            }
        }
        /// <summary>
        /// Fallback edge for holes without an edge, for edges with no group and for edges that do
        /// not suit the thickness.
        /// </summary>
        private fo.Edges.EdgeSimple simp = new fo.Edges.EdgeSimple();
        private fo.Edges.IEdge curEdge;
        private fo.Material m_edgeMat;
        /// <summary>
        /// 0 means the edge's own material, 1 the face material and 2 the back material, as set by
        /// the material change handler.
        /// </summary>
        private int m_matType = 0;
        private string m_edge_name = null;
        private fo.material.MatTreeNode m_tree;
        private double t = 60;
		private fo.BoardHole m_hole;
		private PictureBox picBoxPreview;
		public fo.ui.SelectMatCtrl selEdgeMat;
		private Label lblEdgeMat;
        private CheckBox chBoxRotate;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ListView lVParam;
        private TreeView tVEdgeType;
        private Button butEdit;
        private System.ComponentModel.Container components = new System.ComponentModel.Container();
        BoardHolesForm _mainForm;

        /// <summary>
        /// Before the edge material changes: the change goes ahead (cancel stays as raised).
        /// </summary>
        private void selEdgeMat_matBeforeChangeEvent(object sender, fo.ui.MatBeforeChangeEvent e)
        {
        }

        /// <summary>
        /// Requires setHole to have run, because the choice is written straight into the hole's
        /// edge; the type is 1 for the face node, 2 for the back node, otherwise 0.
        /// </summary>
        private void selEdgeMat_matChangeEvent(object source, EventArgs e) {
            m_edgeMat = this.selEdgeMat.getMaterial();
            m_hole._edge[0]._material = getMaterial(m_edgeMat);
            m_matType = 0;
            if (selEdgeMat.FaceSelected) {
                m_matType = 1;
            }
            else if (selEdgeMat.BackSelected) {
                m_matType = 2;
            }
            m_hole._edge[0].material_type = m_matType;
        }

        private bCADEditor _ctxt;
    }
}

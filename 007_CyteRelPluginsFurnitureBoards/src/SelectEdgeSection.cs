/*
 * User control that shows a tree of edges from a RootEdge, with a preview picture and a list of
 * the selected edge's parameters. Assigning EdgesTree rebuilds the tree. Selecting a node
 * refreshes the preview, the parameter list and the edit button, then raises
 * EdgeSectionSelectEvent. Editing is a round trip through the hosting SimpleBoardForm: the edit
 * button opens the edge bank for writing, stores an EditGrooveForm and closes the host dialog.
 * When the control becomes visible again, OnVisibleChanged commits or cancels the edit and
 * rebuilds the affected branch; _editContForm links these two steps and is cleared once the result
 * is taken.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using fo.Edges;

namespace CyteRel.Plugins.Furniture.Boards {
	public partial class SelectEdgeSection : UserControl {
		private IContainer components;
		[Obfuscation(Exclude = true)]
		internal ListView lVParam;
		[Obfuscation(Exclude = true)]
		internal ColumnHeader columnHeader5;
		[Obfuscation(Exclude = true)]
		internal ColumnHeader columnHeader6;
		[Obfuscation(Exclude = true)]
		internal Button butEdit;
		[Obfuscation(Exclude = true)]
		internal PictureBox picBoxPreview;
		[Obfuscation(Exclude = true)]
		internal TreeView tVEdgeType;
		/// <summary>
		/// _rootEdge feeds the tree and receives the start, end and cancel edit calls; m_currNode
		/// caches the last selected node.
		/// </summary>
		RootEdge _rootEdge;
		TreeNodeEdge m_currNode;
		EditGrooveForm _editContForm;
		bool _editEnabled;
		#region dispose
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region InitializeComponent
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectEdgeSection));
			this.lVParam = new System.Windows.Forms.ListView();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.butEdit = new System.Windows.Forms.Button();
			this.picBoxPreview = new System.Windows.Forms.PictureBox();
			this.tVEdgeType = new System.Windows.Forms.TreeView();
			((System.ComponentModel.ISupportInitialize)(this.picBoxPreview)).BeginInit();
			this.SuspendLayout();
			// 
			// lVParam
			// 
			this.lVParam.AccessibleDescription = null;
			this.lVParam.AccessibleName = null;
			this.lVParam.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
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
			this.lVParam.ShowItemToolTips = true;
			this.lVParam.UseCompatibleStateImageBehavior = false;
			this.lVParam.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader5
			// 
			resources.ApplyResources(this.columnHeader5, "columnHeader5");
			// 
			// columnHeader6
			// 
			resources.ApplyResources(this.columnHeader6, "columnHeader6");
			// 
			// butEdit
			// 
			this.butEdit.AccessibleDescription = null;
			this.butEdit.AccessibleName = null;
			resources.ApplyResources(this.butEdit, "butEdit");
			this.butEdit.BackgroundImage = null;
			this.butEdit.Font = null;
			this.butEdit.Name = "butEdit";
			this.butEdit.Click += new System.EventHandler(this.butEdit_Click);
			// 
			// picBoxPreview
			// 
			this.picBoxPreview.AccessibleDescription = null;
			this.picBoxPreview.AccessibleName = null;
			resources.ApplyResources(this.picBoxPreview, "picBoxPreview");
			this.picBoxPreview.BackgroundImage = null;
			this.picBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picBoxPreview.Font = null;
			this.picBoxPreview.ImageLocation = null;
			this.picBoxPreview.Name = "picBoxPreview";
			this.picBoxPreview.TabStop = false;
			// 
			// tVEdgeType
			// 
			this.tVEdgeType.AccessibleDescription = null;
			this.tVEdgeType.AccessibleName = null;
			resources.ApplyResources(this.tVEdgeType, "tVEdgeType");
			this.tVEdgeType.BackgroundImage = null;
			this.tVEdgeType.CausesValidation = false;
			this.tVEdgeType.Font = null;
			this.tVEdgeType.FullRowSelect = true;
			this.tVEdgeType.HideSelection = false;
			this.tVEdgeType.Name = "tVEdgeType";
			this.tVEdgeType.ShowNodeToolTips = true;
			this.tVEdgeType.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tVEdgeType_AfterSelect);
			// 
			// SelectEdgeSection
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.lVParam);
			this.Controls.Add(this.butEdit);
			this.Controls.Add(this.picBoxPreview);
			this.Controls.Add(this.tVEdgeType);
			this.Name = "SelectEdgeSection";
			((System.ComponentModel.ISupportInitialize)(this.picBoxPreview)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		public EditGrooveForm EditContForm {
			get { return _editContForm; }
		}
		public bool EditEnabled {
			get { return _editEnabled; }
			set {
				_editEnabled = value;
				butEdit.Enabled = butEdit.Visible = _editEnabled;
				// With editing on, the tree ends just above the edit button (the button's top
				// minus the default top margin); with editing off, it fills the control's height.
				tVEdgeType.Height = _editEnabled ? butEdit.Location.Y - DefaultMargin.Top : Height;
			}
		}
		public RootEdge EdgesTree {
			get { return _rootEdge; }
			set {
				_rootEdge = value;
				updateEdgeData();
			}
		}
		public TreeNodeEdge SelectedNode {
			// The getter also refreshes m_currNode. A selected node that is not a TreeNodeEdge
			// throws InvalidCastException.
			get { return m_currNode = (TreeNodeEdge)tVEdgeType.SelectedNode; }
			set { tVEdgeType.SelectedNode = value; }
		}
		[ToolboxItem(true)]
		public SelectEdgeSection() {
			InitializeComponent();
			EditEnabled = true;
			init();
		}
		[Browsable(true)]
		public virtual event EventHandler EdgeSectionSelectEvent;
		[Browsable(true)]
		protected internal virtual void ActivateEdgeSectionSelectEvent(EdgeSectionSelectArgs e) {
			if(EdgeSectionSelectEvent != null) {
				EdgeSectionSelectEvent(this, e);
			}
		}
		/// <summary>
		/// While writing is allowed and a node is selected, the parent's children (the root's own
		/// when the root is selected) are rebuilt and the edit is committed on OK, or the edit is
		/// cancelled otherwise. The edited item is then reselected by name, falling back to the
		/// parent.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e) {
			if(EdgeReadWrite.canWrite() && tVEdgeType.SelectedNode != null && _editContForm != null) {
				// The selected node's parent, or the node itself when it is a root, is the branch
				// that gets rebuilt.
				var parent = (TreeNodeEdge)(tVEdgeType.SelectedNode.Parent ?? tVEdgeType.SelectedNode);
				var selParent = parent;
				IEdge selNode = parent.EdgeObject;
				if(_editContForm.DialogResult == DialogResult.OK) {
					var treeNodes = selNode.AllEdges;
					tVEdgeType.BeginUpdate();
					// The children are replaced by fresh subtrees built from the parent's edge, so
					// the tree shows the edited bank.
					parent.Nodes.Clear();
					try {
						for(int i = 0; i < treeNodes.Count; i++) {
							parent.Nodes.Add(treeNodes[i].getEdgeTree(true));
						}
						parent.Expand();
					} catch(Exception ex) {
						drarebex.sys.baseDir.traceErrorMessage(ex);
					}
					// endEditBase runs even when rebuilding threw, since the exception is only
					// logged.
					_rootEdge.endEditBase();
					tVEdgeType.EndUpdate();
				}
				else {
					_rootEdge.cancelEditBase();
				}
				// Shows the host dialog again after butEdit_Click closed it.
				ParentForm.Show();
				tVEdgeType.SelectedNode = parent;
				if((selNode = _editContForm.SelectedItem) != null) {
					string nName = selNode.Name;
					// Find matches TreeNode.Name at every level under parent and takes the first
					// hit; with no match, parent stays selected.
					var fTreeNodes = parent.Nodes.Find(nName, true);
					if(fTreeNodes.Length > 0) {
						tVEdgeType.SelectedNode = fTreeNodes[0];
					}
				}
				else {
					tVEdgeType.SelectedNode = selParent;
				}
				// Clearing it makes later visibility changes skip this block until the next edit.
				_editContForm = null;
			}
			base.OnVisibleChanged(e);
		}
		public virtual void updateEdgeData() {
			tVEdgeType.BeginUpdate();
			tVEdgeType.Nodes.Clear();
			if (_rootEdge != null) {
				// Only one root node is added, so the Expand below opens that root.
				tVEdgeType.Nodes.Add(_rootEdge.getRootEdgeTree(true, 1));
			}
			var treeNodeCollection = tVEdgeType.Nodes;
			for (int i=0; i<treeNodeCollection.Count; i++) {
				SetNodesToolTips(treeNodeCollection[i]);
			}
			if (treeNodeCollection.Count > 0) {
				TreeNode t = treeNodeCollection[0];
				t.Expand();
			}
			tVEdgeType.EndUpdate();
			EditEnabledUpdate();
		}
		public void EditEnabledUpdate() {
			if (SelectedNode != null) {
				// Edit needs EditEnabled, an editable edge and a lockable edge bank; with no
				// selection it is off.
				butEdit.Enabled = _editEnabled && SelectedNode.EdgeObject.Editable && EdgeReadWrite.canLock();
			} else {
				butEdit.Enabled = false;
			}
		}
		public void SelectZeroNode() {
			// Throws when the tree is empty, for example before EdgesTree is set or when it was
			// set to null.
			SelectedNode = (TreeNodeEdge)tVEdgeType.Nodes[0];
		}
		private void init() {
			picBoxPreview.BackColor = Color.Transparent;
			// Turns off the node tooltips the designer enabled, so the texts set by
			// SetNodesToolTips appear only if ShowNodeToolTips is turned on again.
			tVEdgeType.ShowNodeToolTips = false;
		}
		void SetNodesToolTips(TreeNode treeNode) {
			treeNode.ToolTipText = treeNode.Text;
			foreach(TreeNode node in treeNode.Nodes) {
				SetNodesToolTips(node);
			}
		}
		private void fillEdgeParameters(IEdge edge) {
			lVParam.BeginUpdate();
			lVParam.Items.Clear();
			// Names fill the first column. Values go into the second column only for non-group
			// edges and are matched by index, so the value array must not be longer than the name
			// array.
			if (edge.ParametersCount > 0) {
				var paramsNames = edge.ParametersName();
				for (int i = 0; i < paramsNames.Length; i++) {
					lVParam.Items.Add(paramsNames[i]);
				}
				if (!edge.GroupEdge) {
					var pEdge = edge.getParameters();
					for (int i = 0; i < pEdge.Length; i++) {
						lVParam.Items[i].SubItems.Add(pEdge[i].ToString());
					}
				}
			}
			lVParam.EndUpdate();
		}
		private void tVEdgeType_AfterSelect(object sender, TreeViewEventArgs e) {
			m_currNode = (TreeNodeEdge)e.Node;
			var edge = m_currNode.EdgeObject;
			((EdgeBase)_rootEdge).getEdge();
			picBoxPreview.Image = edge.EdgePicture;
			butEdit.Enabled = edge.Editable && EdgeReadWrite.canLock();
			fillEdgeParameters(edge);
			// Subscribers get the edge through EdgeSectionSelectArgs after the preview and
			// parameters are already shown.
			ActivateEdgeSectionSelectEvent(new EdgeSectionSelectArgs(edge));
		}
		/// <summary>
		/// Edits the slot group of the selected edge in the groove editor: the edge bank is opened
		/// for writing and the panel dialog closes with OK and state 10, so the tool shows
		/// EditContForm; OnVisibleChanged takes the result when the dialog shows again.
		/// </summary>
		private void butEdit_Click(object sender, EventArgs e) {
			TreeNodeEdge node = SelectedNode;
			if(node == null)
				return;
			// A group edge is edited itself, while a leaf edits its parent's group. Anything other
			// than an EdgeSlot, or a host that is not a SimpleBoardForm, makes the click do
			// nothing.
			EdgeSlot group = (node.EdgeObject.GroupEdge ? node.EdgeObject : ((TreeNodeEdge)node.Parent).EdgeObject) as EdgeSlot;
			SimpleBoardForm form = ParentForm as SimpleBoardForm;
			if(group == null || form == null)
				return;
			// If the bank cannot be opened for writing, the user is told, and edit stays off until
			// EditEnabledUpdate or a new selection turns it back on.
			if(!_rootEdge.startEditBase()) {
				MessageBox.Show(ParentForm, CyteRel.Plugins.Furniture.foStrings.MSG_EDGES_Databank_Unable_Write, ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				butEdit.Enabled = false;
				return;
			}
			_editContForm = new EditGrooveForm(fo.FurnitureObject._ctxt);
			_editContForm.setEdges(group);
			form.InsertState = 10;
			form.DialogResult = DialogResult.OK;
		}
	}

	/// <summary>
	/// The edge chosen in SelectEdgeSection's tree, handed to its EdgeSectionSelectEvent.
	/// </summary>
	public class EdgeSectionSelectArgs : EventArgs {
		public IEdge EdgeSelected;
		public EdgeSectionSelectArgs(IEdge edge) {
			EdgeSelected = edge;
		}
	}
}

/*
 * Lets the user pick an edge profile and an edge material for a form-milling contour hole,
 * choosing the profile from a tree built off a root edge bank. The host calls setEdgeData and
 * setBoardParam, then setFormMilling. setFormMilling keeps the milling's current edge only if it
 * suits the board thickness, finds or adds its match in the bank, copies edge and material back
 * into the milling and selects the matching node. Later tree selections and material changes write
 * straight into that same FormMilling. The chosen node name is saved in settings so it can be
 * selected again later.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using fo.Edges;
using fo.material;
using fo.ui;
using fo.util;
using fo;
using Label = System.Windows.Forms.Label;
using MaterialTypeEnum = fo.EdgeMaterialTypeEnum;


namespace CyteRel.Plugins.Furniture.BoardHoles
{
	[ToolboxItem(true)]
	public partial class EdgeContHoleCtrl : UserControl
	{
		[System.Reflection.Obfuscation(Exclude = true)]
		internal SelectMatCtrl selEdgeMat;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal Label lblEdgeMat;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal Button butEdit;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal TreeView tVEdgeType;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal PictureBox picBoxPreview;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private string ERROR1_MSG = foStrings.IDS_EDGE_ERROR2;
		private string NO_BANK_FAV = foStrings.IDS_ABSENT_MATERIAL;
		private string ERROR = foStrings.IDS_ERROR;
		private string NAMESTRING = foStrings.IDS_DE_SIGN;
		private MatTreeNode m_tree;
		private EdgeFormMilling m_rootEdge;
		private EdgeFormMilling m_curEdge;
		private FormMilling m_fm;
		private Material m_fmMat;
		/// <summary>
		/// Board thickness that every chosen edge is checked against with isSuitableForThickness.
		/// </summary>
		private double m_t;
		/// <summary>
		/// Material kind kept alongside m_fmMat; setMaterial passes a true flag to the selector
		/// only for BACK_MATERIAL or FACE_MATERIAL.
		/// </summary>
		private int m_matType = MaterialTypeEnum.MATERIAL_INDETISIARI;
		/// <summary>
		/// Set true after the groove editor's OK reloads the tree; only init resets it.
		/// </summary>
		public bool m_new_edge;
		private BoardHolesForm _mainForm;
		private CyteRel.bCAD4.bCADEditor _ctxt;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.ComponentModel.Container components = new System.ComponentModel.Container();


		public EdgeContHoleCtrl(BoardHolesForm mainForm, CyteRel.bCAD4.bCADEditor ctxt)
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			_mainForm = mainForm;
			_ctxt = ctxt;
			//Add any constructor code after InitializeComponent call
			lblEdgeMat.Text = foStrings.IDS_EDGE_MAT1;
			init();
			selEdgeMat.setContext(ctxt);
		}

		private void init()
		{
			selEdgeMat.setShowPlaneMatNode(true);
			m_new_edge = false;
		}


		public virtual void setEdgeData(EdgeFormMilling rootEdge)
		{
			m_rootEdge = rootEdge;
			tVEdgeType.BeginUpdate();
			// The tree is rebuilt and replaces every node, and selecting the first node afterwards
			// raises tVEdgeType_afterSelect for it.
			TreeNodeEdge edgeTree = (TreeNodeEdge)m_rootEdge.getEdgeTree(true);
			tVEdgeType.Nodes.Clear();
			tVEdgeType.Nodes.Add(edgeTree);
			tVEdgeType.EndUpdate();
			tVEdgeType.SelectedNode = tVEdgeType.Nodes[0];
		}

		/// <summary>
		/// Needs m_rootEdge from setEdgeData to pass the thickness on, and must come before
		/// setFormMilling, which tests the milling's edge against m_t.
		/// </summary>
		public virtual void setBoardParam(double t)
		{
			m_t = t;
			setThicknessForEdge();
		}

		/// <summary>
		/// Order matters: checkFormMillingEdge sets m_curEdge, setEdge copies it and the milling's
		/// material back and selects its node, then setMaterial shows the material in the selector.
		/// </summary>
		public virtual void setFormMilling(FormMilling fm)
		{
			if (fm == null)
			{
				throw new ApplicationException("fm == null");
			}

			m_fm = fm;
			checkFormMillingEdge();
			setEdge();
			setMaterial();
		}


		public virtual void setMaterialTree(MatTreeNode tree)
		{
			m_tree = tree;
		}

		private void setThicknessForEdge()
		{
			if (m_rootEdge != null)
			{
				m_rootEdge.setBoardThickness(m_t);
			}
		}

		private void checkFormMillingEdge()
		{
			//check cur edge;
			m_curEdge = m_fm.Edge;

			// An edge that does not fit the thickness is dropped, so setEdge copies no edge and
			// selection falls back to the name saved in settings.
			if ((m_curEdge != null) && (!m_curEdge.isSuitableForThickness(m_t)))
			{
				m_curEdge = null;
			}
		}

		//Find analog to m_curEdge in edges bank
		private IEdge getBankEdgeForSet()
		{
			if (m_curEdge == null)
			{
				return null;
			}

			// Matched by name and parameters; when no match exists, a new bank entry is built from
			// the current edge so the tree can still show it.
			IEdge foundEdge = m_rootEdge.find(m_curEdge.Name, m_curEdge.getParameters());

			if (foundEdge == null)
			{
				foundEdge = setMissingEdge();
			}

			return foundEdge;
		}

		private void setEdge()
		{
			IEdge foundEdge = getBankEdgeForSet();
			m_fmMat = m_fm.getMaterial();
			m_matType = m_fm.MaterialType;
			copyToFormMilling();
			selectTreeViewItem(foundEdge);
		}

		private void copyToFormMilling()
		{
			if (m_curEdge != null)
			{
				m_fm.Edge = (EdgeFormMilling)m_curEdge.Copy();
			}

			m_fm.setMaterial(m_fmMat, m_matType);
		}

		private IEdge setMissingEdge()
		{
			// The new edge takes its name, parameters and contour from m_curEdge and is added both
			// to the bank and under the root's tree node.
			EdgeFormMilling newEdge = (EdgeFormMilling)m_rootEdge.getEdgeForParameters();
			newEdge.Name = m_curEdge.Name;
			newEdge.setParameters(m_curEdge.getParameters());
			newEdge.setContour(new ContBase.Contour(m_curEdge.getContour()));
			m_rootEdge.addEdge(newEdge);
			TreeNodeEdge parentNode = (TreeNodeEdge)m_rootEdge.AttachedObj;
			TreeNodeEdge newNode = newEdge.getEdgeTree(true);
			parentNode.Nodes.Add(newNode);
			return newEdge;
		}

		//Select node using IEdge interface only
		private void selectTreeViewItem(IEdge edge)
		{
			// With an edge, its own tree node is selected; without one, the tree is searched for
			// the node name saved in settings, falling back to the first root node.
			TreeNode findNode = edge == null ? ((m_rootEdge == null) ? null : (TreeNode)m_rootEdge.AttachedObj) : (TreeNode)edge.AttachedObj;
			string selName = BoardHolesSettings.Default.ContHoleEdgeName;

			if (edge == null && !String.IsNullOrEmpty(selName))
			{
				TreeNode[] findNodes = tVEdgeType.Nodes.Find(selName, true);

				if (findNodes != null && findNodes.Length > 0)
				{
					findNode = findNodes[0];
					tVEdgeType.SelectedNode = findNode;
				}
				else
				{
					tVEdgeType.SelectedNode = tVEdgeType.Nodes[0];
				}
			}
			else
			{
				tVEdgeType.SelectedNode = findNode;
			}
		}

		private void setMaterial()
		{
			selEdgeMat.setMaterial(m_fmMat, ((m_matType == MaterialTypeEnum.BACK_MATERIAL) || (m_matType == MaterialTypeEnum.FACE_MATERIAL)), false);
			m_fm.setMaterial(m_fmMat, m_matType);
		}

		private void tVEdgeType_afterSelect(object source, TreeViewEventArgs e)
		{
			TreeNodeEdge treeNode = (TreeNodeEdge)e.Node;
			IEdge edge = treeNode.EdgeObject;
			// Editing is allowed only when the edge bank can be locked.
			butEdit.Enabled = EdgeReadWrite.canLock();
			picBoxPreview.Image = edge.EdgePicture;

			// Group nodes only show their picture and are never copied into the milling.
			if (edge.GroupEdge)
			{
				return;
			}

			if (!edge.isSuitableForThickness(m_t))
			{
				MessageBox.Show(this, ERROR1_MSG, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// Moving the selection to the parent raises this handler again for the parent
				// node.
				tVEdgeType.SelectedNode = treeNode.Parent;
				return;
			}

			m_curEdge = (EdgeFormMilling)edge.Copy();
			copyToFormMilling();
			// The node name is saved so selectTreeViewItem can select it again when a milling
			// brings no usable edge.
			BoardHolesSettings.Default.ContHoleEdgeName = treeNode.Name;
			BoardHolesSettings.Default.Save();
		}

		/// <summary>
		/// The form is closed with OK and insert state 12, and the groove editor is left on _mainForm
		/// to be shown after it. butOK then calls butEditEdgeOk_click.
		/// </summary>
		private void butEdit_click(object source, EventArgs e)
		{
			_mainForm._geomFmCtrl.getFormMilling();

			if (_mainForm.StartEditBase())
			{
				_mainForm._grooveForm = new EditGrooveForm(fo.FurnitureObject._ctxt);
				// The cast requires the root edge to be an EdgeSlot.
				_mainForm._grooveForm.setEdges((EdgeSlot)m_rootEdge);
				_mainForm._grooveForm.butOK.Click += new EventHandler(butEditEdgeOk_click);
				Utils.setModalFormLocation(_mainForm._grooveForm, _mainForm);
				_mainForm.DialogResult = DialogResult.OK;
				_mainForm.InsertState = 12;
				_mainForm.Close();
			}
			else
			{
				// If the bank cannot be opened for editing, the button stays disabled until
				// another tree selection re-checks the lock.
				MessageBox.Show(foStrings.MSG_EDGES_Databank_Unable_Write, foStrings.ID_ERR_CAP, MessageBoxButtons.OK, MessageBoxIcon.Error);
				butEdit.Enabled = false;
			}
		}

		/// <summary>
		/// Reloads the tree from the edited bank and drops the main form's reference to the groove
		/// editor.
		/// </summary>
		public void EditEdgeOK()
		{
			setEdgeData(m_rootEdge);
			m_new_edge = true;
			_mainForm._grooveForm = null;
		}

		/// <summary>
		/// Same reload as EditEdgeOK, but _grooveForm is left set.
		/// </summary>
		private void butEditEdgeOk_click(object source, EventArgs e)
		{
			setEdgeData(m_rootEdge);
			m_new_edge = true;
		}

		/// <summary>
		/// Before the edge material changes: the change goes ahead (cancel stays as raised).
		/// </summary>
		private void selEdgeMat_matBeforeChangeEvent(object sender, fo.ui.MatBeforeChangeEvent e)
		{
		}

		/// <summary>
		/// A null material becomes FACE_MATERIAL when the selector's face option is chosen,
		/// otherwise MATERIAL_INDETISIARI; any real material becomes MATERIAL, and the result goes
		/// straight into the milling.
		/// </summary>
		private void selEdgeMat_matChangeEvent(object source, EventArgs e)
		{
			//check material
			m_fmMat = selEdgeMat.getMaterial();

			if (m_fmMat == null)
			{
				if (selEdgeMat.FaceSelected)
				{
					m_matType = MaterialTypeEnum.FACE_MATERIAL;
				}
				else
				{
					m_matType = MaterialTypeEnum.MATERIAL_INDETISIARI;
				}
			}
			else
			{
				m_matType = MaterialTypeEnum.MATERIAL;
			}

			m_fm.setMaterial(m_fmMat, m_matType);
		}


		/// <summary>
		/// Builds the child controls, applies localized resources and wires the button, tree and
		/// material-selector events.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(EdgeContHoleCtrl));

			lblEdgeMat = new System.Windows.Forms.Label();
			butEdit = new System.Windows.Forms.Button();
			tVEdgeType = new System.Windows.Forms.TreeView();
			picBoxPreview = new System.Windows.Forms.PictureBox();
			selEdgeMat = new fo.ui.SelectMatCtrl(false);
			((System.ComponentModel.ISupportInitialize)picBoxPreview).BeginInit();
			this.SuspendLayout();
			// 
			// lblEdgeMat
			// 
			resources.ApplyResources(this.lblEdgeMat, "lblEdgeMat");
			this.lblEdgeMat.Name = "lblEdgeMat";
			// 
			// butEdit
			// 
			resources.ApplyResources(this.butEdit, "butEdit");
			this.butEdit.Name = "butEdit";
			this.butEdit.Click += new System.EventHandler(this.butEdit_click);
			// 
			// tVEdgeType
			// 
			resources.ApplyResources(this.tVEdgeType, "tVEdgeType");
			this.tVEdgeType.HideSelection = false;
			this.tVEdgeType.Name = "tVEdgeType";
			this.tVEdgeType.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tVEdgeType_afterSelect);
			// 
			// picBoxPreview
			// 
			resources.ApplyResources(this.picBoxPreview, "picBoxPreview");
			this.picBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picBoxPreview.Name = "picBoxPreview";
			this.picBoxPreview.TabStop = false;
			//
			//selEdgeMat
			//
			resources.ApplyResources(this.selEdgeMat, "selEdgeMat");
			this.selEdgeMat.FormCaption = "Select material";
			this.selEdgeMat.MaterialType = 2;
			this.selEdgeMat.Name = "selEdgeMat";
			this.selEdgeMat.ShortNames = false;
			this.selEdgeMat.ShowBackMatNode = false;
			this.selEdgeMat.ShowDeleteButton = true;
			this.selEdgeMat.ShowDeleteNode = true;
			this.selEdgeMat.ShowFaceMatNode = false;
			this.selEdgeMat.ShowKeepCurrentNode = true;
			this.selEdgeMat.ShowMaterialList = true;
			this.selEdgeMat.ShowSelectTexture = false;
			this.selEdgeMat.ShowThickness = true;
			this.selEdgeMat.TextureAngle = 0;
			this.selEdgeMat.MatBeforeChangeEvent += new fo.ui.MatBeforeChangeEventHandler(this.selEdgeMat_matBeforeChangeEvent);
			this.selEdgeMat.MatChangeEvent += new System.EventHandler(this.selEdgeMat_matChangeEvent);
			// 
			// EdgeContHoleCtrl
			// 
			this.Controls.Add(this.picBoxPreview);
			this.Controls.Add(this.tVEdgeType);
			this.Controls.Add(this.butEdit);
			this.Controls.Add(this.lblEdgeMat);
			this.Controls.Add(this.selEdgeMat);
			resources.ApplyResources(this, "$this");
			this.Name = "EdgeContHoleCtrl";
			((System.ComponentModel.ISupportInitialize)(this.picBoxPreview)).EndInit();
			this.ResumeLayout(false);
		}
	}
}

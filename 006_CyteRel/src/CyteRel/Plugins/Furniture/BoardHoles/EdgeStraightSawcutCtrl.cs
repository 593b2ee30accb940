/*
 * A Windows Forms control that shows a tree of slot edges under a root EdgeSlot, lets the user
 * pick one for a StraightSawcut, and lists three values taken from the picked edge's contour.
 * Callers set the root edge with setEdgeData, then the thickness with setBoardParam, then the
 * sawcut with setStraightSawcut, because the sawcut's edge is checked against whatever thickness
 * is stored at that moment. The picked edge is kept as a copy in m_curEdge, copied again into the
 * sawcut's GeomForm, and its node text is saved in settings so a later call can reselect it. The
 * edit button hands control to an edge editing form, and EditEdgeOK applies that form's rename
 * pairs and rebuilds the tree.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using bm;
using ContBase;
using fo;
using fo.Edges;
using fo.util;
using drarebex.sys;
using drarebex.util;

namespace CyteRel.Plugins.Furniture.BoardHoles
{
	[ToolboxItem(true)]
	public class EdgeStraightSawcutCtrl : UserControl
	{
		private string ERROR_MSG = foStrings.ERR_SLOT_Thikness_Small;

		private string ERROR = foStrings.IDS_ERROR;

		/// <summary>
		/// Root of the edge bank; the tree view is built from it, and edges are looked up in it by
		/// name and parameters.
		/// </summary>
		private EdgeSlot m_rootEdge;

		/// <summary>
		/// Copy of the chosen edge, or null when the sawcut has no edge or its edge does not suit
		/// the board thickness.
		/// </summary>
		private EdgeSlot m_curEdge;

		private StraightSawcut m_ss;

		private double _thickness;

		private string NAMESTRING = foStrings.IDS_DE_SIGN;

		private BoardHolesForm _mainForm;

		[Obfuscation(Exclude = true)]
		internal Button butEdit;

		[Obfuscation(Exclude = true)]
		internal TreeView tVEdgeType;

		[Obfuscation(Exclude = true)]
		internal PictureBox picBoxPreview;

		[Obfuscation(Exclude = true)]
		internal ListView lVParam;

		[Obfuscation(Exclude = true)]
		internal ColumnHeader columnHeader6;

		[Obfuscation(Exclude = true)]
		internal ColumnHeader columnHeader5;

		/// <summary>
		/// Each inner list pairs an old edge at index 0 with its replacement at index 1; the list
		/// is filled in EditEdgeOK and read by setMissingEdge.
		/// </summary>
		private System.Collections.Generic.List<System.Collections.Generic.List<IEdge>> renameItems = new System.Collections.Generic.List<System.Collections.Generic.List<IEdge>>();

		[Obfuscation(Exclude = true)]
		internal System.ComponentModel.Container components = new System.ComponentModel.Container();

		public EdgeStraightSawcutCtrl(BoardHolesForm mainForm)
		{
			InitializeComponent();
			_mainForm = mainForm;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		public virtual void setEdgeData(EdgeSlot rootEdge)
		{
			m_rootEdge = rootEdge;
			tVEdgeType.BeginUpdate();
			
			// Replaces the whole tree, so any earlier selection is lost.
			TreeNode node = m_rootEdge.getEdgeTree(true);
			tVEdgeType.Nodes.Clear();
			tVEdgeType.Nodes.Add(node);
			tVEdgeType.ExpandAll();
			tVEdgeType.EndUpdate();
		}

		public virtual void setBoardParam(double t)
		{
			_thickness = t;
			setThicknessForEdge();
		}

		public virtual void setStraightSawcut(StraightSawcut ss)
		{
			if (ss == null)
			{
				throw new ApplicationException("ss == null");
			}
			m_ss = ss;
			// The edge is checked before setEdge runs, so an unsuitable edge leaves m_curEdge null
			// and GeomForm unchanged.
			checkStraightSawcutEdge();
			setEdge();
		}

		private void setThicknessForEdge()
		{
			if (m_rootEdge != null)
			{
				m_rootEdge.setBoardThickness(_thickness);
			}
		}

		private void checkStraightSawcutEdge()
		{
			m_curEdge = m_ss.GeomForm;
			if (m_curEdge != null && !m_curEdge.isSuitableForThickness(_thickness))
			{
				m_curEdge = null;
			}
		}

		private IEdge getBankEdgeForSet()
		{
			if (m_curEdge == null)
			{
				return null;
			}
			// Matches on both name and parameters, so an edge with the same name but other
			// parameters counts as missing.
			IEdge se = m_rootEdge.find(m_curEdge.Name, m_curEdge.getParameters());
			if (se == null)
			{
				se = setMissingEdge();
			}
			return se;
		}

		private void setEdge()
		{
			IEdge item = getBankEdgeForSet();
			copyToStraightSawcut();
			selectTreeViewItem(item);
		}

		private void copyToStraightSawcut()
		{
			if (m_curEdge != null)
			{
				m_ss.GeomForm = (EdgeSlot)m_curEdge.Copy();
			}
		}

		/// <summary>
		/// First follows a rename: if m_curEdge's name is an old name, the bank edge with the new
		/// name and parameters replaces m_curEdge. Otherwise a new bank edge gets the current name,
		/// parameters and a new Contour built from the current contour, and its node goes under the
		/// root node so the tree can select it.
		/// </summary>
		private IEdge setMissingEdge()
		{
			int i;
			for(i=0;i<renameItems.Count;i++)
			{
				IEdge item = renameItems[i][0];
				if(item.Name == m_curEdge.Name)
				{
					IEdge newEdge = renameItems[i][1];
					m_curEdge= (EdgeSlot)m_rootEdge.find(newEdge.Name, newEdge.getParameters());
					return m_curEdge;
				}
			}
			EdgeSlot bankForEdge = (EdgeSlot)m_rootEdge.getEdgeForParameters();
			bankForEdge.Name = m_curEdge.Name;
			bankForEdge.setParameters(m_curEdge.getParameters());
			bankForEdge.setContour(new Contour(m_curEdge.getContour()));
			m_rootEdge.addEdge(bankForEdge);
			TreeNodeEdge rootTreeNode = (TreeNodeEdge)m_rootEdge.AttachedObj;
			TreeNodeEdge bankNode = bankForEdge.getEdgeTree(true);
			rootTreeNode.Nodes.Add(bankNode);
			return bankForEdge;
		}

		private void selectTreeViewItem(IEdge edge)
		{
			TreeNode node = null;
			if (edge == null)
			{
				node = (TreeNode)m_rootEdge.AttachedObj;
			}
			else
			{
				node = (TreeNode)edge.AttachedObj;
			}
			// The saved name is only used when edge is null; with no saved name, the else branch
			// selects the root's attached node.
			string skey = BoardHolesSettings.Default.SawcutEdgeName;
			if(edge == null && !string.IsNullOrEmpty(skey))
			{
				// Without an edge passed in, a remembered node name is used; selecting it here runs the
				// thickness check and saves the name again.
				TreeNode[] items = tVEdgeType.Nodes.Find(skey,true);
				if(items!=null && items.Length>0)
				{
					node=items[0];
					tVEdgeType.SelectedNode = node;
					selectNode((TreeNodeEdge)node,true);
					return;
				}
				// The remembered name is not in the tree, so the root node is selected.
				if(tVEdgeType.Nodes.Count>0)
				{
					tVEdgeType.SelectedNode = tVEdgeType.Nodes[0];
					return;
				}
			}
			else
			{
				tVEdgeType.SelectedNode = node;
			}
		}

		private void fillEdgeParameters(EdgeSlot edge)
		{
			lVParam.BeginUpdate();
			lVParam.Items.Clear();
			// The three rows are always added, but they only get values for edges that are not
			// group edges.
			string[] text = new string[]
			{
				"S1",
				"S2",
				"T"
			};
			for (int i = 0; i < text.Length; i++)
			{
				lVParam.Items.Add(text[i]);
			}
			if (!edge.GroupEdge)
			{
				try
				{
					ContPath mainContour = edge.getContour().MainContour;
					double[] shape = mainContour.getItem(0).getShape();
					// For example, shape[0]=1.5, shape[3]=4 and shape[4]=-8 give 3, 8 and 8, each
					// rounded to one decimal place.
					double[] array = new double[]
					{
						shape[0] * 2.0,
						shape[3] * 2.0,
						-shape[4]
					};
					for (int j = 0; j < array.Length; j++)
					{
						lVParam.Items[j].SubItems.Add(Round.round(array[j], 1, Round.delimeter()));
					}
				}
				catch (System.Exception ex)
				{
					baseDir.traceErrorMessage(ex);
				}
			}
			lVParam.EndUpdate();
		}

		private void selectNode(TreeNodeEdge node, bool inWork)
		{
			IEdge edge = node.EdgeObject;
			// The edit button is enabled again on every selection, depending on whether the edge
			// bank can be locked.
			butEdit.Enabled = EdgeReadWrite.canLock();
			fillEdgeParameters((EdgeSlot)edge);
			if (edge.GroupEdge)
			{
				return;
			}
			if (inWork && !edge.isSuitableForThickness(_thickness))
			{
				MessageBox.Show(this,ERROR_MSG, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// Setting the parent raises AfterSelect again, so this method runs once more for
				// the parent node.
				tVEdgeType.SelectedNode = node.Parent;
				return;
			}
			m_curEdge = (EdgeSlot)edge.Copy();
			if (inWork)
			{
				copyToStraightSawcut();
			}
			
			// The name is saved only after the edge passed the checks, so selectTreeViewItem later
			// restores an accepted edge.
			BoardHolesSettings.Default.SawcutEdgeName = node.Text;
			BoardHolesSettings.Default.Save();
		}

		private void tVEdgeType_afterSelect(object source, TreeViewEventArgs e)
		{
			TreeNodeEdge node = (TreeNodeEdge)e.Node;
			selectNode(node, true);
		}

		private void butEdit_click(object source, EventArgs e)
		{
			// Before the main form closes, the geometry control that matches its mode is asked for
			// its sawcut.
			if(_mainForm._mode==4)
				_mainForm._geomSSCtrl.getStraightSawcut();
			else
				_mainForm._geomSSCtrl_1.getStraightSawcut();
			if (_mainForm.StartEditBase())
			{
				// The editing form gets the root edge and an OK handler, then the main form closes
				// with OK and InsertState 11.
				_mainForm._grooveForm = new EditGrooveForm(FurnitureObject._ctxt);
				_mainForm._grooveForm.setStraightSawcutMode(true);
				_mainForm._grooveForm.setEdges(m_rootEdge);
				_mainForm._grooveForm.butOK.Click += butEditEdgeOk_click;
				Utils.setModalFormLocation(_mainForm._grooveForm, _mainForm);
				_mainForm.DialogResult = DialogResult.OK;
				_mainForm.InsertState = 11;
				_mainForm.Close();
				return;
			}
			MessageBox.Show(foStrings.MSG_EDGES_Databank_Unable_Write, foStrings.ID_ERR_CAP, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			butEdit.Enabled = false;
		}

		/// <summary>
		/// Needs _mainForm._grooveForm to still be set. The loop does not stop at a match, so the
		/// last matching rename pair decides m_curEdge.
		/// </summary>
		public void EditEdgeOK()
		{
			bool bFind = false;
			renameItems = _mainForm._grooveForm.renameItems;
			for(int i=0; i<renameItems.Count;i++)
			{
				IEdge item = renameItems[i][0];
				if(m_curEdge != null && item.Name == m_curEdge.Name)
				{
					IEdge newEdge = renameItems[i][1];
					m_curEdge=(EdgeSlot)m_rootEdge.find(newEdge.Name, newEdge.getParameters());
					bFind=true;
				}
			}
			if(bFind)
			{
				this.m_ss.GeomForm=m_curEdge;
				string name=_mainForm.edtName.Text;
				bm.BmTreeNode SawcutNode = _mainForm.getRootTypeNode((bm.BmTreeNode)_mainForm.tVItems.SelectedNode);
				bm.BmTreeNode BoardElemNode=_mainForm.getBoardElemNode(SawcutNode,name);
				_mainForm.setStraightSawcut((StraightSawcut)m_ss);
				// A new StraightSawcut built from m_ss is stored on the board element node found
				// by the name in edtName under the selected node's root type node.
				BoardElemNode.DataObject=new StraightSawcut(m_ss,false);
			}
			// The tree is rebuilt even when nothing was renamed, so edits made in the editing form
			// show up.
			setEdgeData(m_rootEdge);
			_mainForm._grooveForm = null;
		}

		private void butEditEdgeOk_click(object source, EventArgs e)
		{
			// The handler only unsubscribes itself, so handlers do not pile up when editing is
			// repeated.
			_mainForm._grooveForm.butOK.Click -= butEditEdgeOk_click;
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(EdgeStraightSawcutCtrl));
			butEdit = new Button();
			tVEdgeType = new TreeView();
			lVParam = new ListView();
			columnHeader5 = new ColumnHeader();
			columnHeader6 = new ColumnHeader();
			picBoxPreview = new PictureBox();
			((ISupportInitialize)picBoxPreview).BeginInit();
			SuspendLayout();
			butEdit.AccessibleDescription = null;
			butEdit.AccessibleName = null;
			resources.ApplyResources(butEdit, "butEdit");
			butEdit.BackgroundImage = null;
			butEdit.Font = null;
			butEdit.Name = "butEdit";
			butEdit.Click += butEdit_click;
			tVEdgeType.AccessibleDescription = null;
			tVEdgeType.AccessibleName = null;
			resources.ApplyResources(tVEdgeType, "tVEdgeType");
			tVEdgeType.BackgroundImage = null;
			tVEdgeType.Font = null;
			tVEdgeType.HideSelection = false;
			tVEdgeType.Name = "tVEdgeType";
			tVEdgeType.AfterSelect += tVEdgeType_afterSelect;
			lVParam.AccessibleDescription = null;
			lVParam.AccessibleName = null;
			resources.ApplyResources(lVParam, "lVParam");
			lVParam.AutoArrange = false;
			lVParam.BackgroundImage = null;
			lVParam.Columns.AddRange(new ColumnHeader[] { columnHeader5, columnHeader6 });
			lVParam.Font = null;
			lVParam.FullRowSelect = true;
			lVParam.GridLines = true;
			lVParam.HeaderStyle = ColumnHeaderStyle.None;
			lVParam.MultiSelect = false;
			lVParam.Name = "lVParam";
			lVParam.UseCompatibleStateImageBehavior = false;
			lVParam.View = View.Details;
			resources.ApplyResources(columnHeader5, "columnHeader5");
			resources.ApplyResources(columnHeader6, "columnHeader6");
			picBoxPreview.AccessibleDescription = null;
			picBoxPreview.AccessibleName = null;
			resources.ApplyResources(picBoxPreview, "picBoxPreview");
			picBoxPreview.BackgroundImage = null;
			picBoxPreview.BorderStyle = BorderStyle.Fixed3D;
			picBoxPreview.ErrorImage = null;
			picBoxPreview.Font = null;
			picBoxPreview.Image = Properties.Resources.grooveProp;
			picBoxPreview.ImageLocation = null;
			picBoxPreview.InitialImage = null;
			picBoxPreview.Name = "picBoxPreview";
			picBoxPreview.TabStop = false;
			AccessibleDescription = null;
			AccessibleName = null;
			resources.ApplyResources(this, "$this");
			BackgroundImage = null;
			Controls.Add(lVParam);
			Controls.Add(picBoxPreview);
			Controls.Add(tVEdgeType);
			Controls.Add(butEdit);
			Name = "EdgeStraightSawcutCtrl";
			((ISupportInitialize)picBoxPreview).EndInit();
			ResumeLayout(false);
		}
	}
}

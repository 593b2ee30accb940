/*
 * Shows a contour tree in a TreeView dialog, lets the user pick one contour, and previews that
 * contour's outline and overall size. Callers pass the tree to setContourTree, can preselect a
 * node with setSelectedContour, show the form, then read the choice with getSelectedNode. Until
 * the form is first activated, the node to select is only remembered in _firstTimeSelNode, and
 * OnActivated later expands the root and applies it. Selecting a node with the contour icon fills
 * the size box, draws the preview and enables OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using drarebex;
using drarebex.util;

using ContBase;
using fo.util;

namespace fo.ui
{
	public class SelContForm : System.Windows.Forms.Form
	{
		#region Indices of images
		/// <summary>
		/// These indices must follow the order of the images stored in imageListTree's resource
		/// stream.
		/// </summary>
		private const int IDX_CLOSE_FOLDER_IMAGE = 0;
		private const int IDX_OPEN_FOLDER_IMAGE = 1;
		private const int IDX_CONTOUR_IMAGE = 2;
		#endregion
		#region WND_H_MIN, WND_W_MIN
		/// <summary>
		/// Both are taken from the form's size just after InitializeComponent has applied the
		/// designer layout.
		/// </summary>
		private int WND_H_MIN;
		private int WND_W_MIN;
		#endregion
		#region Controls
		private System.Windows.Forms.TreeNode m_viewNode;
		internal bCAD_Controls.BreakLine breakLine1;
		private System.Windows.Forms.ToolTip toolTip;
		/// <summary>
		/// Holds the node to select on first activation, because selection before then is deferred.
		/// </summary>
		private System.Windows.Forms.TreeNode _firstTimeSelNode = null;
		internal System.Windows.Forms.TreeView tvData;
		internal System.Windows.Forms.GroupBox grBoxPreview;
		internal System.Windows.Forms.Button butOK;
		internal System.Windows.Forms.Button butCancel;
		internal System.Windows.Forms.PictureBox picBox;
		internal System.Windows.Forms.Label lblSize;
		internal System.Windows.Forms.TextBox edtSize;
		internal  System.Windows.Forms.Label lblMM;
		private System.Windows.Forms.ImageList imageListTree;
		private System.ComponentModel.IContainer components;
		#endregion

		/// <summary>
		/// Stays true until OnActivated runs for the first time.
		/// </summary>
		private bool _firstTimeShow = true;
		private ContourTreeNode m_contTree;
		
		#region Constructor
		/// <summary>
		/// The contour flag only picks the window title, either the contour caption or the path
		/// caption.
		/// </summary>
		public SelContForm(bool contour)
		{
            InitializeComponent();
			init(contour);
		}
		#endregion

		#region Destructor
		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		#endregion

		#region setLanguage(bool contour)
		private void setLanguage(bool contour)
		{
			if (contour)
				this.Text = CyteRel.Plugins.Furniture.foStrings.ID_CONTOUR;
			else
				this.Text = CyteRel.Plugins.Furniture.foStrings.ID_PATH_LBL;
			lblMM.Text = CyteRel.Plugins.Furniture.foStrings.ID_MM;
			lblSize.Text = CyteRel.Plugins.Furniture.foStrings.ID_OVERALL_SIZE;
			grBoxPreview.Text = CyteRel.Plugins.Furniture.foStrings.ID_PREVIEW;
		}
		#endregion

		#region init(bool contour)
		private void init(bool contour)
		{
			WND_H_MIN = this.Height;
			WND_W_MIN = this.Width;
			setLanguage(contour);
		}
		#endregion

		#region getImageIndex(int idx)
		private int getImageIndex(int idx)
		{
			// A node gets the closed-folder icon if ObjType has bit 16 or the MAINFOLDER bit set,
			// and the contour icon otherwise. For example, an ObjType of 16 gives index 0.
			if (((idx & 16) > 0) || ((idx & (int)IContConst_Fields.MAINFOLDER) > 0))
				return IDX_CLOSE_FOLDER_IMAGE;
			return IDX_CONTOUR_IMAGE;
		}
		#endregion

		#region setImageIndex(TreeNode node, int idx)
		private void setImageIndex(TreeNode node, int idx)
		{
			node.ImageIndex = idx;
			node.SelectedImageIndex = idx;
		}
		#endregion

		#region createTreeViewData(TreeNode nodeObj, ContourTreeNode contNode)
		/// <summary>
		/// Copies the contour tree depth-first into view nodes. Each view node's Tag points back to
		/// its ContourTreeNode, which tvData_beforeSelect and getSelectedNode read.
		/// </summary>
		private void createTreeViewData(TreeNode nodeObj, ContourTreeNode contNode)
		{
			TreeNode treeNode;
			for (ContourTreeNode node = contNode.FirstNode; node != null; node = node.NextNode)
			{
				treeNode = new TreeNode();
				treeNode.Text = node.Data.Name;
				treeNode.Tag  = node;
				setImageIndex(treeNode, getImageIndex(node.Data.ObjType));
				nodeObj.Nodes.Add(treeNode);
				createTreeViewData(treeNode, node);
			}
		}
		#endregion

		#region setContourTree(ContourTreeNode contTree)
		public virtual void setContourTree(ContourTreeNode contTree)
		{
			m_contTree = contTree;
			// The root view node gets no Tag, so getSelectedNode returns null while the root is
			// selected.
			m_viewNode = new TreeNode(contTree.Data.Name);
			createTreeViewData(m_viewNode, m_contTree);
			tvData.Nodes.Add(m_viewNode);
			// Before the first activation, only remember the root as the selection.
			if (_firstTimeShow)
			{
				_firstTimeSelNode = m_viewNode;
				return;
			}
			m_viewNode.Expand();
			tvData.SelectedNode = m_viewNode;
		}
		#endregion

		#region  setSelectedContour(Contour cont, string[] path)
		public virtual void setSelectedContour(Contour cont, string[] path)
		{
			TreeNode node;
			if (cont != null)
				node = ContourTreeNode.getContourNode(path, cont.Name, m_viewNode, m_contTree);
			else
				node = m_viewNode;
			if (node == null)
				node = m_viewNode;
			if (_firstTimeShow)
			{
				_firstTimeSelNode = node;
				return;
			}
			tvData.SelectedNode = node;
		}
		#endregion

		#region getSelectedNode()
		public virtual ContourTreeNode getSelectedNode()
		{
			// The 'as' cast yields null for the root node and for any node whose Tag is not a
			// ContourTreeNode.
			return tvData.SelectedNode.Tag as ContourTreeNode;
		}
		#endregion

		#region setContourSize(Contour cont)
		private void setContourSize(Contour cont)
		{
			// "-" is shown when no contour is selected.
			string sContSize = "-";
			if (cont != null)
			{
				double[] p1 = new double[3];
				double[] p2 = new double[3];
				cont.getObjectBound(p1, p2);
				// For example, bounds from (10,20) to (110,70) give width 100 and height 50, each
				// rounded to one decimal place with the locale's delimiter.
				double width  = p2[0] - p1[0];
				double height = p2[1] - p1[1];
				char delimeter = Round.delimeter();
				sContSize = Round.round(width,  1, delimeter, false) + " X " +
							Round.round(height, 1, delimeter, false);
			}

			edtSize.Text = sContSize;
		}
		#endregion

		#region tvData_beforeCollapse(System.Object source, System.Windows.Forms.TreeViewCancelEventArgs e)
		private void tvData_beforeCollapse(System.Object source, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			// Only swaps between the two folder icons, so folder nodes never take the contour
			// index that tvData_beforeSelect tests.
			setImageIndex(e.Node, IDX_CLOSE_FOLDER_IMAGE);
		}
		#endregion

		#region tvData_beforeExpand(System.Object source, System.Windows.Forms.TreeViewCancelEventArgs e)
		private void tvData_beforeExpand(System.Object source, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			setImageIndex(e.Node, IDX_OPEN_FOLDER_IMAGE);
		}
		#endregion

		#region tvData_beforeSelect(System.Object source, System.Windows.Forms.TreeViewCancelEventArgs e)
		private void tvData_beforeSelect(System.Object source, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			TreeNode node = e.Node;
			Contour cont = null;
			// Only nodes with the contour icon yield a contour. Selecting a folder or the root
			// clears the size box and the preview and disables OK.
			if (node.ImageIndex == IDX_CONTOUR_IMAGE)
			{
				ContourTreeNode contNode = (ContourTreeNode)node.Tag;
				cont = contNode.Data;
			}
				
			setContourSize(cont);
			butOK.Enabled = (cont != null);
			Utils.drawProfile(cont, picBox);
		}

		#endregion

		#region OnActivated
		protected override void OnActivated(System.EventArgs e)
		{
			// OnActivated runs on every activation, so the flag limits the expand and the deferred
			// selection to the first one.
			if (_firstTimeShow)
			{
				_firstTimeShow = false;
				if (tvData.GetNodeCount(false) > 0)
				{
					tvData.Nodes[0].Expand();
					if (_firstTimeSelNode != null)
						tvData.SelectedNode = _firstTimeSelNode;
				}
			}
			base.OnActivated(e);
		}
		#endregion
		
		#region Component Designer generatedde code
		/// <summary>
		/// The DialogResult on OK and Cancel closes the dialog with that result. AcceptButton and
		/// CancelButton bind those buttons to Enter and Esc.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SelContForm ) );
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.tvData = new System.Windows.Forms.TreeView();
			this.imageListTree = new System.Windows.Forms.ImageList( this.components );
			this.grBoxPreview = new System.Windows.Forms.GroupBox();
			this.lblMM = new System.Windows.Forms.Label();
			this.edtSize = new System.Windows.Forms.TextBox();
			this.lblSize = new System.Windows.Forms.Label();
			this.picBox = new System.Windows.Forms.PictureBox();
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip( this.components );
			this.grBoxPreview.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.picBox ) ).BeginInit();
			this.SuspendLayout();
			// 
			// breakLine1
			// 
			this.breakLine1.AccessibleDescription = null;
			this.breakLine1.AccessibleName = null;
			resources.ApplyResources( this.breakLine1, "breakLine1");
			this.breakLine1.BackgroundImage = null;
			this.breakLine1.Font = null;
			this.breakLine1.Name = "breakLine1";
			this.breakLine1.TabStop = false;
			this.toolTip.SetToolTip( this.breakLine1, resources.GetString( "breakLine1.ToolTip" ) );
			// 
			// tvData
			// 
			this.tvData.AccessibleDescription = null;
			this.tvData.AccessibleName = null;
			resources.ApplyResources( this.tvData, "tvData");
			this.tvData.BackgroundImage = null;
			this.tvData.Font = null;
			this.tvData.HideSelection = false;
			this.tvData.ImageList = this.imageListTree;
			this.tvData.Name = "tvData";
			this.toolTip.SetToolTip( this.tvData, resources.GetString( "tvData.ToolTip" ) );
			this.tvData.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler( this.tvData_beforeExpand );
			this.tvData.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler( this.tvData_beforeCollapse );
			this.tvData.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler( this.tvData_beforeSelect );
			// 
			// imageListTree
			// 
			this.imageListTree.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imageListTree.ImageStream" ) ) );
			this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListTree.Images.SetKeyName( 0, "" );
			this.imageListTree.Images.SetKeyName( 1, "" );
			this.imageListTree.Images.SetKeyName( 2, "" );
			// 
			// grBoxPreview
			// 
			this.grBoxPreview.AccessibleDescription = null;
			this.grBoxPreview.AccessibleName = null;
			resources.ApplyResources( this.grBoxPreview, "grBoxPreview");
			this.grBoxPreview.BackgroundImage = null;
			this.grBoxPreview.Controls.Add( this.lblMM );
			this.grBoxPreview.Controls.Add( this.edtSize );
			this.grBoxPreview.Controls.Add( this.lblSize );
			this.grBoxPreview.Controls.Add( this.picBox );
			this.grBoxPreview.Font = null;
			this.grBoxPreview.Name = "grBoxPreview";
			this.grBoxPreview.TabStop = false;
			this.toolTip.SetToolTip( this.grBoxPreview, resources.GetString( "grBoxPreview.ToolTip" ) );
			// 
			// lblMM
			// 
			this.lblMM.AccessibleDescription = null;
			this.lblMM.AccessibleName = null;
			resources.ApplyResources( this.lblMM, "lblMM");
			this.lblMM.Font = null;
			this.lblMM.Name = "lblMM";
			this.toolTip.SetToolTip( this.lblMM, resources.GetString( "lblMM.ToolTip" ) );
			// 
			// edtSize
			// 
			this.edtSize.AcceptsReturn = true;
			this.edtSize.AccessibleDescription = null;
			this.edtSize.AccessibleName = null;
			resources.ApplyResources( this.edtSize, "edtSize");
			this.edtSize.BackColor = System.Drawing.SystemColors.Control;
			this.edtSize.BackgroundImage = null;
			this.edtSize.Font = null;
			this.edtSize.Name = "edtSize";
			this.edtSize.TabStop = false;
			this.toolTip.SetToolTip( this.edtSize, resources.GetString( "edtSize.ToolTip" ) );
			// 
			// lblSize
			// 
			this.lblSize.AccessibleDescription = null;
			this.lblSize.AccessibleName = null;
			resources.ApplyResources( this.lblSize, "lblSize");
			this.lblSize.Font = null;
			this.lblSize.Name = "lblSize";
			this.toolTip.SetToolTip( this.lblSize, resources.GetString( "lblSize.ToolTip" ) );
			// 
			// picBox
			// 
			this.picBox.AccessibleDescription = null;
			this.picBox.AccessibleName = null;
			resources.ApplyResources( this.picBox, "picBox");
			this.picBox.BackColor = System.Drawing.Color.Orange;
			this.picBox.BackgroundImage = null;
			this.picBox.Font = null;
			this.picBox.ImageLocation = null;
			this.picBox.Name = "picBox";
			this.picBox.TabStop = false;
			this.toolTip.SetToolTip( this.picBox, resources.GetString( "picBox.ToolTip" ) );
			// 
			// butOK
			// 
			this.butOK.AccessibleDescription = null;
			this.butOK.AccessibleName = null;
			resources.ApplyResources( this.butOK, "butOK");
			this.butOK.BackgroundImage = null;
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.Font = null;
			this.butOK.Image = CyteRel.Plugins.Furniture.foIMG.Check_32x32;
			this.butOK.Name = "butOK";
			this.toolTip.SetToolTip( this.butOK, resources.GetString( "butOK.ToolTip" ) );
			// 
			// butCancel
			// 
			this.butCancel.AccessibleDescription = null;
			this.butCancel.AccessibleName = null;
			resources.ApplyResources( this.butCancel, "butCancel");
			this.butCancel.BackgroundImage = null;
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Font = null;
			this.butCancel.Image = CyteRel.Plugins.Furniture.foIMG.Log_Out_32x32;
			this.butCancel.Name = "butCancel";
			this.toolTip.SetToolTip( this.butCancel, resources.GetString( "butCancel.ToolTip" ) );
			// 
			// SelContForm
			// 
			this.AcceptButton = this.butOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources( this, "$this");
			this.BackgroundImage = null;
			this.CancelButton = this.butCancel;
			this.Controls.Add( this.butCancel );
			this.Controls.Add( this.butOK );
			this.Controls.Add( this.grBoxPreview );
			this.Controls.Add( this.tvData );
			this.Controls.Add( this.breakLine1 );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = null;
			this.MinimizeBox = false;
			this.Name = "SelContForm";
			this.ShowInTaskbar = false;
			this.toolTip.SetToolTip( this, resources.GetString( "$this.ToolTip" ) );
			this.grBoxPreview.ResumeLayout( false );
			this.grBoxPreview.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.picBox ) ).EndInit();
			this.ResumeLayout( false );
		}

		#endregion
	}

}

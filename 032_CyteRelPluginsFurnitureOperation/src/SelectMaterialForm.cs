/*
 * Modal dialog for picking one material from a copy of a TreeNode hierarchy passed in by the
 * caller. The constructor clones that tree, and UpdateListBox shows it with folders expanded where
 * their ImageIndex marks them open. OnBeforeSelect enables OK only for nodes without children.
 * SelectedMaterial builds an AccMaterialProp from the selected node's MatTreeNode tag and the
 * names of its ancestors, with the root dropped. Its setter walks the same list of names down from
 * the root to select a material again.
 */
namespace CyteRel.Plugins.Furniture.Operation
{
	using System;
	using System.Windows.Forms;
	using fo.material;
	using System.Collections.Generic;

	public class SelectMaterialForm : Form
	{
		/// <summary>
		/// Indexes into imageListTree. expandNodeByImage compares node ImageIndex values against
		/// them.
		/// </summary>
		public const int CLOSE_FOLDER_IMAGE_IDX = 0;
		public const int OPEN_FOLDER_IMAGE_IDX	= 1;
		public const int MATERIAL_IMAGE_IDX		= 2;
		public const int FAV_NOT_EXIS_IMAGE_IDX	= 3;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.TreeView treeViewMatAcc;
		private System.Windows.Forms.Button butExit;
		internal System.Windows.Forms.Button butOK;
		private System.Windows.Forms.ImageList imageListTree;
		private System.Windows.Forms.ToolTip toolTip;

		private System.Windows.Forms.TreeNode _allMaterial = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectMaterialForm));
			this.treeViewMatAcc = new System.Windows.Forms.TreeView();
			this.butExit = new System.Windows.Forms.Button();
			this.butOK = new System.Windows.Forms.Button();
			this.imageListTree = new System.Windows.Forms.ImageList(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// treeViewMatAcc
			// 
			resources.ApplyResources(this.treeViewMatAcc, "treeViewMatAcc");
			this.treeViewMatAcc.HideSelection = false;
			this.treeViewMatAcc.Name = "treeViewMatAcc";
			this.treeViewMatAcc.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.OnBeforeSelect);
			// 
			// butExit
			// 
			resources.ApplyResources(this.butExit, "butExit");
			this.butExit.Image = global::CyteRel.Plugins.Furniture.Operation.Properties.Resources.Log_Out_32x32;
			this.butExit.Name = "butExit";
			this.toolTip.SetToolTip(this.butExit, resources.GetString("butExit.ToolTip"));
			this.butExit.Click += new System.EventHandler(this.OnCancel);
			// 
			// butOK
			// 
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.Image = global::CyteRel.Plugins.Furniture.Operation.Properties.Resources.Check_32x32;
			this.butOK.Name = "butOK";
			this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
			this.butOK.Click += new System.EventHandler(this.OnOk);
			// 
			// imageListTree
			// 
			this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
			this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListTree.Images.SetKeyName(0, "Collapse.png");
			this.imageListTree.Images.SetKeyName(1, "Expande.png");
			this.imageListTree.Images.SetKeyName(2, "");
			this.imageListTree.Images.SetKeyName(3, "");
			// 
			// SelectMaterialForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.butExit);
			this.Controls.Add(this.treeViewMatAcc);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectMaterialForm";
			this.ResumeLayout(false);
		}
		#endregion

		public SelectMaterialForm(TreeNode allMaterial)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Cloning lets the tree be added to this form's TreeView and expanded without changing
			// the caller's nodes.
			_allMaterial = (TreeNode)allMaterial.Clone();;

			UpdateListBox();
		}

		/// <summary>
		/// Expand node of tree which subnodes have Image.Index=1 (OpenFolderImage). 
		/// </summary>
		/// <param name="treeNode">Node.</param>
		private void expandNodeByImage( TreeNode treeNode)
		{
			// Every child whose image is not the material image is searched recursively before
			// this node is checked. Any node at any depth whose ImageIndex is
			// OPEN_FOLDER_IMAGE_IDX is expanded.
			TreeNode node = treeNode.FirstNode;				
			while( node != null) 
			{
				if( node.ImageIndex != MATERIAL_IMAGE_IDX)
				{
					expandNodeByImage( node);
				}
				node = node.NextNode;
			}

			if( treeNode.ImageIndex == OPEN_FOLDER_IMAGE_IDX)
			{
				treeNode.Expand();
			}
		}

		private void UpdateListBox()
		{
			treeViewMatAcc.BeginUpdate();
			treeViewMatAcc.Nodes.Clear();
			// A missing root, or a root with no children, leaves the tree empty.
			if( _allMaterial == null || _allMaterial.FirstNode == null)
			{
				this.treeViewMatAcc.EndUpdate();
				return;
			}

			this.treeViewMatAcc.Nodes.Add(_allMaterial);
			this.expandNodeByImage(_allMaterial);

			treeViewMatAcc.EndUpdate();
	
		}
		private TreeNode findNode( string name, TreeNode node)
		{
			// Searches only direct children and returns the first whose Text matches exactly. A
			// node with no children, or a null or empty name, yields null.
			if( node.FirstNode == null || name == null || name.Length == 0)
			{
				return null;
			}

			for( TreeNode n=node.FirstNode; n != null; n=n.NextNode)
			{
				if( n.Text.Equals( name) == true)
				{
					return n;
				}
			}

			return null;
		}
		private string[] getFullNodePath( TreeNode treeNode, bool includeRoot) 
		{
			List<string> list = new List<string>();

			string[] path = null;
				
			TreeNode root = treeNode;
			
			if(  root == null)
			{
				return null;
			}

			// Starts at the parent, so the node's own text is excluded. Oak under Root > Wood
			// gives ["Root","Wood"].
			root = root.Parent;

			while( root != null) 
			{
				list.Insert(0, root.Text);
				root = root.Parent;
			}
			int count = list.Count;
			if( count > 0)
			{
				int startIndex = 0;
				if( startIndex == count) // include only root
				{
					return path;
				}
				path = new string[count-startIndex];
				for( int i = startIndex; i<count ; i++)
				{
					path[i-startIndex] = list[i].ToString();
				}
			}
			return path;
		}
		private string[] removeFirstStringFromPath(string[] path)
		{
			// ["Root","Wood"] becomes ["Wood"]. A one-element path like ["Root"] becomes null, so
			// a material directly under the root carries a null path.
			if( path == null || path.Length < 2) // Is null or contains only one element
			{
				return null;
			}

			string[] retvalue = new string[path.Length-1];
			for(int i=0; i<retvalue.Length; i++)
			{
				retvalue[i] = path[i+1];
			}
			return retvalue;
		}

		public AccMaterialProp SelectedMaterial
		{
			get
			{
				TreeNode selectedNode = this.treeViewMatAcc.SelectedNode;
				if( selectedNode == null)
				{
					return null;
				}
				// Folder nodes without a MatTreeNode tag give no material.
				MatTreeNode treeNode = selectedNode.Tag as MatTreeNode;
				if ( treeNode == null )
				{
					return null;
				}

				string[] treeFullPath = getFullNodePath( selectedNode, false);
				string[] path = this.removeFirstStringFromPath( treeFullPath);

				MaterialProp consoleMaterial = (MaterialProp)treeNode.Data;
				AccMaterialProp accMaterial = new AccMaterialProp( consoleMaterial, path);
				return accMaterial;
			}
			set
			{
				string[] path = value.path;

				if( this.treeViewMatAcc.Nodes.Count == 0)
				{
					return;
				}
				TreeNode node = this.treeViewMatAcc.Nodes[0];

				// Each path name goes one level deeper. A name that is not found stops the walk
				// with node null, and the selection is left unchanged.
				if( path != null)
				{
					for( int i=0; i<path.Length; i++)
					{
						node = this.findNode( path[i], node);
						if( node == null)
						{
							break;
						}
					}
				}
				if( node != null)
				{
					// The material is looked up by name among the children of the node reached. A
					// null path searches the root's children, which matches the null path the
					// getter produces.
					node = this.findNode( value.material.Name, node);
					TreeNode selectedNode = node;
					// Expanding the found node and all its ancestors makes the selection visible.
					// An unknown material name sets SelectedNode to null.
					for(; node != null; )
					{
						node.Expand();
						node = node.Parent;
					}
					this.treeViewMatAcc.SelectedNode = selectedNode;
				}
			}
		}

		#region Event handlers 
		private void OnOk(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void OnCancel(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void OnBeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			// BeforeSelect runs before the selection changes, so OK is enabled only while a node
			// without children is being selected.
			if( e.Node.FirstNode == null)
			{
				this.butOK.Enabled = true;
			}
			else
			{
				this.butOK.Enabled = false;
			}
		}

		#endregion
	}
}

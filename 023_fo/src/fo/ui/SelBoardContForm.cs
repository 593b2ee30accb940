/*
 * A dialog for picking a board contour from a profile tree that it reads from a language-specific
 * data file. setContourTree loads the tree, renames its top nodes and mirrors the children of one
 * node into the TreeView, storing each ContourTreeNode in its TreeNode's Tag. Selecting a node
 * updates the size text, the preview picture and whether OK is enabled. Expansion and selection
 * requested before the form first appears are held back and applied on first activation.
 * setContourTree must run before setSelectedContour, because the lookup uses m_viewNode and
 * m_contTree.
 */
namespace fo.ui
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    using ContBase;

    public class SelBoardContForm : System.Windows.Forms.Form
    {
	// ------------------------------------
	//	Constant
	// ------------------------------------
	private const int IDX_CLOSE_FOLDER_IMAGE = 0; // Treeview Image Index
	/// <summary>
	/// Each node's image index also marks its kind: tvData_beforeSelect treats only nodes showing
	/// IDX_CONTOUR_IMAGE as selectable contours.
	/// </summary>
	private const int IDX_OPEN_FOLDER_IMAGE	 = 1; // Treeview Image Index
	private const int IDX_CONTOUR_IMAGE	 = 2; // Treeview Image Index

	// ---------------------
	//	Member variables.
	// ---------------------
	private int WND_H_MIN;
	private int WND_W_MIN;

	/// <summary>
	/// Root TreeView node. It is built from a name only, so its Tag stays null.
	/// </summary>
	private TreeNode   m_viewNode       = null;
	/// <summary>
	/// The ContourTreeNode whose descendants fill the TreeView.
	/// </summary>
	private ContourTreeNode   m_contTree   = null;

	private ToolTip toolTip;

	/// <summary>
	/// Selection requested before the first activation, applied in OnActivated.
	/// </summary>
	private TreeNode _firstTimeSelNode = null;
	private bool	 _firstTimeShow    = true;

	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components;
	internal bCAD_Controls.BreakLine breakLine1;
	internal System.Windows.Forms.TreeView tvData;
	internal System.Windows.Forms.GroupBox grBoxPreview;
	internal System.Windows.Forms.Button butOK;
	internal System.Windows.Forms.Button butCancel;
	internal System.Windows.Forms.PictureBox picBox;
	internal System.Windows.Forms.Label lblSize;
	internal System.Windows.Forms.TextBox edtSize;
	internal System.Windows.Forms.Label lblMM;
	private System.Windows.Forms.ImageList imageListTree;

	// ---------------------
	//	Constructor.
	// ---------------------
	public SelBoardContForm()
	{
	    //
	    // Required for Windows Form Designer support
	    //
	    InitializeComponent();

	    // Runs after InitializeComponent, so Height and Width are the designer values and the
	    // labels exist.
	    init();
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing)
	{
	    if( disposing)
	    {
		if( components != null)
		    components.Dispose();
	    }
	    base.Dispose( disposing);
	}

	// --------------------------
	//	multi language setting
	// --------------------------
	private void setLanguage()
	{
	    this.Text = CyteRel.Plugins.Furniture.foStrings.ID_CONTOUR;
	    lblMM.Text = CyteRel.Plugins.Furniture.foStrings.ID_MM;
	    lblSize.Text = CyteRel.Plugins.Furniture.foStrings.ID_OVERALL_SIZE;
	    grBoxPreview.Text = CyteRel.Plugins.Furniture.foStrings.ID_PREVIEW;
	}

	private void init()
	{
	    WND_H_MIN = this.Height;
	    WND_W_MIN = this.Width;

	    setLanguage();
	}

	// ------------------------------
	//	Tree view  초기 모양을 설정한다
	// ------------------------------
	private int getImageIndex( int idx)
	{
	    // ObjType is a bit set. A node with MAINFOLDER or bit 16 set shows a closed folder, and
	    // any other node shows the contour image.
	    if( (idx & IContConst_Fields.MAINFOLDER) > 0 || (idx & 16) > 0)
		return IDX_CLOSE_FOLDER_IMAGE;
	    else
		return IDX_CONTOUR_IMAGE;
	}
	// ------------------------------
	private void setImageIndex( TreeNode node, int idx)
	{
	    // Both are set so the icon does not change when the node is selected.
	    node.ImageIndex = idx;
	    node.SelectedImageIndex = idx;
	}

	// ------------------------------
	//	사전 트리 view를 만든다
	// ------------------------------
	private void createTreeViewData( TreeNode nodeObj,
					 ContourTreeNode contNode)
	{
	    // Builds the tree depth first, child by child. Each Tag refers back to its
	    // ContourTreeNode, so getSelectedNode and tvData_beforeSelect can recover the data.
	    ContourTreeNode node = contNode.FirstNode;

	    for( ; node != null; node = node.NextNode)
	    {
		TreeNode child = new TreeNode();
		child.Text = node.Data.Name;
		child.Tag = node;

		setImageIndex( child, getImageIndex( node.Data.ObjType));

		nodeObj.Nodes.Add( child);

		createTreeViewData( child, node);
	    }
	}

	/// <summary>
	/// Renames the root to profile and its first three children to section, path and milling cap,
	/// then returns the third child.
	/// </summary>
	private ContourTreeNode setProfileNodeName( ContourTreeNode profileTree)
	{
	    if( profileTree != null && profileTree.Data != null)
		profileTree.Data.Name = CyteRel.Plugins.Furniture.foStrings.ID_PROFILE;

	    ContourTreeNode node = profileTree.FirstNode;

	    if( node != null && node.Data != null)
		node.Data.Name = CyteRel.Plugins.Furniture.foStrings.ID_SECTION;

	    node = node.NextNode;

	    if( node != null && node.Data != null)
		node.Data.Name = CyteRel.Plugins.Furniture.foStrings.ID_PATH;

	    if( node != null && node.NextNode != null && node.NextNode.Data != null)
		node.NextNode.Data.Name = CyteRel.Plugins.Furniture.foStrings.ID_MILLING_CAP;

	    ContourTreeNode baseProfile = node.NextNode;

	    return baseProfile;
	}


	/// <summary>
	/// 내부적으로 자료 구조로 변환한다
	/// </summary>
	public virtual void setContourTree()
	{
	    string dataDir    = drarebex.sys.baseDir.getDataBankDir();
	    // Path is the data bank dir, then material\Profile, then the language string, then ".dat".
	    string contfile = dataDir + @"material\Profile" + fo.util.Utils.getLangStr() + ".dat";

	    ContourTreeNode profileTree = ContUtil.readContourTree( contfile,
		    "ID_SECTION", "ID_PATH", "ID_MILLING");

	    ContourTreeNode baseProfile = setProfileNodeName( profileTree);

	    // Only the third child's subtree is shown; the root and the other two children are left
	    // out.
	    m_contTree = baseProfile;
	    // first node to treeview node
	    m_viewNode = new TreeNode( baseProfile.Data.Name);
	    // --------------
	    //	Dictionary
	    // --------------
	    createTreeViewData( m_viewNode, m_contTree);

	    tvData.Nodes.Add( m_viewNode);

	    // Before the first show, the root is recorded as the default selection and expansion is
	    // left to OnActivated.
	    if( _firstTimeShow)
	    {
		_firstTimeSelNode = m_viewNode;
		return;
	    }

	    // ------------------------
	    // next time after show
	    //	  do expand
	    // ------------------------
	    m_viewNode.Expand();

	    // default selection
	    tvData.SelectedNode = m_viewNode;
	}

	/// <summary>
	/// 현재 선택된 contour node.
	/// </summary>
	/// <param name="cont"></param>
	/// <param name="path"></param>
	public virtual void setSelectedContour( Contour cont, string[] path)
	{
	    TreeNode selNode;
	    // A null contour, or a path the lookup cannot find, falls back to the root node.
	    if( cont != null)
		selNode = ContourTreeNode.getContourNode( path, cont.Name, m_viewNode, m_contTree);
	    else
		selNode = m_viewNode;

	    if( selNode == null)
		selNode = m_viewNode;

	    if( _firstTimeShow)
	    {
		_firstTimeSelNode = selNode;
		return;
	    }

	    tvData.SelectedNode = selNode;
	}

	/// <summary>
	/// 선택된 contour node를 return한다
	/// </summary>
	public virtual ContourTreeNode getSelectedNode()
	{
	    // Returns null when the root is selected, because its Tag is null.
	    ContourTreeNode selNode = tvData.SelectedNode.Tag as ContourTreeNode;

	    return selNode;
	}

	// ====================
	//	Preview
	// ====================
	private void setContourSize( Contour cont)
	{
	    // Shown when no contour is selected.
	    string size = "-";

	    if( cont != null)
	    {
		double[] min = new double[3];
		double[] max = new double[3];

		cont.getObjectBound( min, max);
		// Width is the x extent and height the y extent of the bounding box; for example, min x 0
		// and max x 600 give w = 600. Each is rounded to one decimal with the delimiter from
		// Round.delimeter.
		double w = max[0] - min[0];
		double h = max[1] - min[1];

		char del = drarebex.util.Round.delimeter();
		size = drarebex.util.Round.round(w, 1, del, false) + " X " + drarebex.util.Round.round(h, 1, del, false);
	    }
	    edtSize.Text = size;
	}
	private void tvData_beforeCollapse(object source,
			System.Windows.Forms.TreeViewCancelEventArgs e)
	{
	    TreeNode node = e.Node;
	    // Swaps to the closed icon, paired with the open icon in tvData_beforeExpand.
	    setImageIndex( node, IDX_CLOSE_FOLDER_IMAGE);
	}

	private void tvData_beforeExpand(object source,
			System.Windows.Forms.TreeViewCancelEventArgs e)
	{
	    TreeNode node = e.Node;
	    setImageIndex( node, IDX_OPEN_FOLDER_IMAGE);
	}

	private void tvData_beforeSelect(object source,
			System.Windows.Forms.TreeViewCancelEventArgs e)
	{
	    TreeNode node = e.Node;
	    Contour cont = null;
	    // Folders yield a null contour, which clears the size to "-", disables OK and is still
	    // passed to drawProfile.
	    if( node.ImageIndex == IDX_CONTOUR_IMAGE)
	    {
		ContourTreeNode subNode = (ContourTreeNode) node.Tag;
		cont = subNode.Data;
	    }
	    setContourSize( cont);
	    butOK.Enabled = cont != null;

	    fo.util.Utils.drawProfile( cont, picBox);
	}

	protected override void OnActivated( EventArgs e)
	{
	    // Activated fires on every focus change, so clearing the flag limits this to the first
	    // time. Later calls to setContourTree and setSelectedContour then act on the tree
	    // directly.
	    if( _firstTimeShow)
	    {
		_firstTimeShow = false;

		if( tvData.GetNodeCount( false) > 0)
		{
		    tvData.Nodes[0].Expand();
		    if( _firstTimeSelNode != null)
			tvData.SelectedNode = _firstTimeSelNode;
		}
	    }

	    base.OnActivated( e);
	}
	/// <summary>
	/// Layout comes from resources. butOK and butCancel carry DialogResult values and are the
	/// Accept and Cancel buttons, so Enter and Esc close the dialog. The tree's Before* handlers
	/// are wired here.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelBoardContForm));
		this.breakLine1 = new bCAD_Controls.BreakLine();
		this.tvData = new System.Windows.Forms.TreeView();
		this.imageListTree = new System.Windows.Forms.ImageList(this.components);
		this.grBoxPreview = new System.Windows.Forms.GroupBox();
		this.lblMM = new System.Windows.Forms.Label();
		this.edtSize = new System.Windows.Forms.TextBox();
		this.lblSize = new System.Windows.Forms.Label();
		this.picBox = new System.Windows.Forms.PictureBox();
		this.butOK = new System.Windows.Forms.Button();
		this.butCancel = new System.Windows.Forms.Button();
		this.toolTip = new System.Windows.Forms.ToolTip(this.components);
		this.grBoxPreview.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
		this.SuspendLayout();
		// 
		// breakLine1
		// 
		this.breakLine1.AccessibleDescription = null;
		this.breakLine1.AccessibleName = null;
		resources.ApplyResources(this.breakLine1, "breakLine1");
		this.breakLine1.BackgroundImage = null;
		this.breakLine1.Font = null;
		this.breakLine1.Name = "breakLine1";
		this.breakLine1.TabStop = false;
		this.toolTip.SetToolTip(this.breakLine1, resources.GetString("breakLine1.ToolTip"));
		// 
		// tvData
		// 
		this.tvData.AccessibleDescription = null;
		this.tvData.AccessibleName = null;
		resources.ApplyResources(this.tvData, "tvData");
		this.tvData.BackgroundImage = null;
		this.tvData.Font = null;
		this.tvData.HideSelection = false;
		this.tvData.ImageList = this.imageListTree;
		this.tvData.Name = "tvData";
		this.tvData.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvData_beforeExpand);
		this.tvData.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvData_beforeCollapse);
		this.tvData.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvData_beforeSelect);
		this.toolTip.SetToolTip(this.tvData, resources.GetString("tvData.ToolTip"));
		// 
		// imageListTree
		// 
		this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
		this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
		this.imageListTree.Images.SetKeyName(0, "");
		this.imageListTree.Images.SetKeyName(1, "");
		this.imageListTree.Images.SetKeyName(2, "");
		// 
		// grBoxPreview
		// 
		this.grBoxPreview.AccessibleDescription = null;
		this.grBoxPreview.AccessibleName = null;
		resources.ApplyResources(this.grBoxPreview, "grBoxPreview");
		this.grBoxPreview.BackgroundImage = null;
		this.grBoxPreview.Controls.Add(this.lblMM);
		this.grBoxPreview.Controls.Add(this.edtSize);
		this.grBoxPreview.Controls.Add(this.lblSize);
		this.grBoxPreview.Controls.Add(this.picBox);
		this.grBoxPreview.Font = null;
		this.grBoxPreview.Name = "grBoxPreview";
		this.grBoxPreview.TabStop = false;
		this.toolTip.SetToolTip(this.grBoxPreview, resources.GetString("grBoxPreview.ToolTip"));
		// 
		// lblMM
		// 
		this.lblMM.AccessibleDescription = null;
		this.lblMM.AccessibleName = null;
		resources.ApplyResources(this.lblMM, "lblMM");
		this.lblMM.Font = null;
		this.lblMM.Name = "lblMM";
		this.toolTip.SetToolTip(this.lblMM, resources.GetString("lblMM.ToolTip"));
		// 
		// edtSize
		// 
		this.edtSize.AcceptsReturn = true;
		this.edtSize.AccessibleDescription = null;
		this.edtSize.AccessibleName = null;
		resources.ApplyResources(this.edtSize, "edtSize");
		this.edtSize.BackColor = System.Drawing.SystemColors.Control;
		this.edtSize.BackgroundImage = null;
		this.edtSize.Font = null;
		this.edtSize.Name = "edtSize";
		this.edtSize.TabStop = false;
		this.toolTip.SetToolTip(this.edtSize, resources.GetString("edtSize.ToolTip"));
		// 
		// lblSize
		// 
		this.lblSize.AccessibleDescription = null;
		this.lblSize.AccessibleName = null;
		resources.ApplyResources(this.lblSize, "lblSize");
		this.lblSize.Font = null;
		this.lblSize.Name = "lblSize";
		this.toolTip.SetToolTip(this.lblSize, resources.GetString("lblSize.ToolTip"));
		// 
		// picBox
		// 
		this.picBox.AccessibleDescription = null;
		this.picBox.AccessibleName = null;
		resources.ApplyResources(this.picBox, "picBox");
		this.picBox.BackColor = System.Drawing.Color.Orange;
		this.picBox.BackgroundImage = null;
		this.picBox.Font = null;
		this.picBox.ImageLocation = null;
		this.picBox.Name = "picBox";
		this.picBox.TabStop = false;
		this.toolTip.SetToolTip(this.picBox, resources.GetString("picBox.ToolTip"));
		// 
		// butOK
		// 
		this.butOK.AccessibleDescription = null;
		this.butOK.AccessibleName = null;
		resources.ApplyResources(this.butOK, "butOK");
		this.butOK.BackgroundImage = null;
		this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.butOK.Font = null;
		this.butOK.Image = CyteRel.Plugins.Furniture.foIMG.Check_32x32;
		this.butOK.Name = "butOK";
		this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
		// 
		// butCancel
		// 
		this.butCancel.AccessibleDescription = null;
		this.butCancel.AccessibleName = null;
		resources.ApplyResources(this.butCancel, "butCancel");
		this.butCancel.BackgroundImage = null;
		this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.butCancel.Font = null;
		this.butCancel.Image = CyteRel.Plugins.Furniture.foIMG.Log_Out_32x32;
		this.butCancel.Name = "butCancel";
		this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
		// 
		// SelBoardContForm
		// 
		this.AcceptButton = this.butOK;
		this.AccessibleDescription = null;
		this.AccessibleName = null;
		resources.ApplyResources(this, "$this");
		this.BackgroundImage = null;
		this.CancelButton = this.butCancel;
		this.Controls.Add(this.butCancel);
		this.Controls.Add(this.butOK);
		this.Controls.Add(this.grBoxPreview);
		this.Controls.Add(this.tvData);
		this.Controls.Add(this.breakLine1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
		this.Icon = null;
		this.MinimizeBox = false;
		this.Name = "SelBoardContForm";
		this.ShowInTaskbar = false;
		this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
		this.grBoxPreview.ResumeLayout(false);
		this.grBoxPreview.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
		this.ResumeLayout(false);

	}
    }
}

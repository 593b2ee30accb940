/*
 * Shows a modal dialog where the user picks one edge material and chooses which board kinds
 * (simple, figured, bent) should receive it, plus options for short names and edge removal. The
 * constructor loads the material bank from the given EdgePlacerData and tries to reselect the last
 * saved edge material under the edge root node. It then runs each checkbox handler so the shared
 * _filter, icons and tooltips match the restored check states. A material change counts the
 * filtered boards the material is thick enough for, and OkEnable uses that count together with the
 * checkboxes to enable OK. The caller reads the outcome through the read-only properties after the
 * dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;

namespace CyteRel.Plugins.Furniture.EdgePlacer
{
  public partial class EdgeMaterialForm : Form
  {
	#region Field(s)
	
    /// <summary>
    /// Supplies the material tree and favourites list to init, and is saved back in OnClosing.
    /// </summary>
    EdgePlacerData				m_pd;
	fo.material.ListMat				m_favList;
    fo.material.MatTreeNode			m_tree;
    fo.Material _selectedMaterial;
		[Obfuscation(Exclude=true)]
		private fo.ui.SelectMatCtrl selEdgeMat;
		[Obfuscation(Exclude=true)]
		private Label lblMat;
		[Obfuscation(Exclude=true)]
		private bCAD_Controls.BreakLine breakLine1;
		[Obfuscation(Exclude=true)]
		private Button butOK;
		[Obfuscation(Exclude=true)]
		private Button butCancel;
		[Obfuscation(Exclude=true)]
		private CheckBox chkShortNames;
		[Obfuscation(Exclude=true)]
		private CheckBox chkSimpleBoard;
		[Obfuscation(Exclude=true)]
		private CheckBox chkFigBoard;
		[Obfuscation(Exclude=true)]
		private CheckBox chkBentBoard;
		/// <summary>
		/// Set from the selector's node choice in selEdgeMat_matChangeEvent: 1 face, 2 back, -1
		/// keep current, 0 otherwise; exposed as MaterialType.
		/// </summary>
		int m_matType = -1;

    public int InsertState;
	private ToolTip toolTip;
	CyteRel.bCAD4.bCADEditor _ctxt;
    string _edgeRoot = string.Empty;
    /// <summary>
    /// Stays -1 until a material check runs, which OkEnable treats as "not checked yet". After a
    /// check it holds how many target boards the material can cover, and 0 disables OK.
    /// </summary>
    int _usedBoards = -1;
		private CheckBox chkRemoveEdges;
		private BoardCollector _boards;
    static string STR_APP_NAME = "EdgeMaterial";
    static string STR_NO_FAV_BANK = foStrings.IDS_ABSENT_MATERIAL;
private IContainer components;

    /// <summary>
    /// Holds which board kinds the thickness check looks at; the three board handlers copy the
    /// checkbox states into it.
    /// </summary>
    public PanelFilter _filter = new PanelFilter();

	#endregion

	#region Public Member(s)

  public EdgeMaterialForm(EdgePlacerData pd, CyteRel.bCAD4.bCADEditor ctxt, BoardCollector boards, bool firstTime)
	  {
			// Must run first, because init writes to the checkboxes and the selector that it
			// creates.
			InitializeComponent();
			m_pd = pd;
		  init();
		  _ctxt = ctxt;
		  _boards = boards;
		  selEdgeMat.setContext(ctxt);
		  fo.material.MatTreeNode root = m_pd.MaterialTree;
		  // The node from getNode(2) is used as the edge-material root; if it is null, no saved
		  // material is restored and no initial check runs.
		  fo.material.MatTreeNode edgeNode = root.getNode(2);
		  if (edgeNode != null)
		  {
				_edgeRoot = edgeNode.Name;
				string lastPath = EdgePlacerSettings.Default.EdgePath;
				string lastName = EdgePlacerSettings.Default.EdgeName;
				if (!string.IsNullOrEmpty(lastPath) && !string.IsNullOrEmpty(lastName))
				{
					// The saved path is relative to the root. For example, a saved "A\B" under
					// root "Edges" searches the tree with ["Edges","A","B"], but the material is
					// built with ["A","B"].
					string[] lastPaths = lastPath.Split("\\".ToCharArray());
					string path = _edgeRoot + "\\" + lastPath;
					string[] paths = path.Split("\\".ToCharArray());
					if (edgeNode != null)
					{
						edgeNode = edgeNode.find(lastName, paths);
						// Folders are skipped, so only a leaf material is reselected.
						if ((edgeNode != null) && !edgeNode.isFolder())
						{
							fo.material.MaterialProp mp = edgeNode.Data as fo.material.MaterialProp;
							fo.Material mat = new fo.Material(mp, lastPaths);
							if (mat != null)
							{
								selEdgeMat.setMaterial(mat, false, false, false);
							}
						}
					}
				}
				// The material check is run explicitly only on the first showing in a tool
				// session; later showings keep _usedBoards at -1 until the user changes the
				// material.
				if (firstTime)
				{
						selEdgeMat_matChangeEvent(null, EventArgs.Empty);
				}
		  }
			// CheckedChanged fires only when a value actually changes, so these calls make the
			// filter, icons and tooltips match the states restored by init in every case.
			OnSimpleBoard(null, EventArgs.Empty);
			OnFigBoard(null, EventArgs.Empty);
			OnBentBoard(null, EventArgs.Empty);
			OnRemoveEdge(null, EventArgs.Empty);
    }

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#endregion

	#region Private Member(s)

	private void setLanguage()
  {
      Text                        = foStrings.IDS_CH_EDGES_CAPTION;
	  selEdgeMat.FormCaption      = foStrings.IDS_EDGEMAT;
	}

  private void init()
  {
    setLanguage();
    m_matType = -1;
    m_tree = m_pd.MaterialTree;  
    m_favList = m_pd.FavouriteList;
    // These setters are static on SelectMatCtrl, so the registry name and bank data apply to every
    // selector, not just this one.
    fo.ui.SelectMatCtrl.setApplicationNameForRegistry(STR_APP_NAME);
    fo.ui.SelectMatCtrl.setMaterialBankData(m_tree, m_favList);
    fo.util.Utils.setPreviewDataForSelMatCtrl(fo.FurnitureObject.PATH);
    this.Width = EdgePlacerSettings.Default.MaterialWidth;
    this.Height = EdgePlacerSettings.Default.MaterialHeight;
		chkShortNames.Checked = EdgePlacerSettings.Default.ShortNames;
    chkSimpleBoard.Checked = EdgePlacerSettings.Default.UseSimpleBoard;
    chkFigBoard.Checked = EdgePlacerSettings.Default.UseFigBoard;
    chkBentBoard.Checked = EdgePlacerSettings.Default.UseBentBoard;
	chkRemoveEdges.Checked = EdgePlacerSettings.Default.RemoveEdge;
	}

	void butOK_click(object source, EventArgs e)
  {
      // Leaves the dialog open when OK is disabled.
      if (!butOK.Enabled)
      {
          return;
      }
    // store the material in the settings
    _selectedMaterial = selEdgeMat.getMaterial();
    if (_selectedMaterial != null)
    {
			string path = string.Empty;
      // Joins the segments with backslashes, the separator the constructor splits on; for example
      // ["A","B"] is saved as "A\B". A null path saves an empty string, which makes the
      // constructor skip the restore.
      if (_selectedMaterial.m_path != null)
      {
        List<string> pathList = new List<string>();
        for (int i = 0; i < _selectedMaterial.m_path.Length; i++)
        {
          pathList.Add(_selectedMaterial.m_path[i]);
        }
        for (int i = 0; i < pathList.Count; i++)
        {
          if (path.Length > 0)
          {
            path += "\\";
          }
          path += pathList[i];
        }
      }
      EdgePlacerSettings.Default.EdgePath = path;
      EdgePlacerSettings.Default.EdgeName = _selectedMaterial.m_name;
      EdgePlacerSettings.Default.Save();
    }
    InsertState = -1;
	  DialogResult = DialogResult.OK;
	  Close();
	}

	/// <summary>
	/// OnClosing still runs here, so settings and bank data are saved on Cancel as well.
	/// </summary>
	void butCancel_click(object source, EventArgs e)
	{
		DialogResult = DialogResult.Cancel;
		Close();
	}

	private void selEdgeMat_matChangeEvent(object source, EventArgs e)
	{
    // Restarts the count so each check reflects only the current material and filter.
    _usedBoards = 0;
    fo.Material edgeMaterial = selEdgeMat.getMaterial();
    // Target boards
    List<fo.BoardObject> allBoard = new List<fo.BoardObject>();
    if (_filter._useSimpleBoards)
    {
        allBoard.AddRange(_boards.smpboard);
    }
    if (_filter._useFigureBoards)
    {
        allBoard.AddRange(_boards.figboard);
    }
    if (_filter._useBentBoards)
    {
        allBoard.AddRange(_boards.bentboard);
    }
    // Check thickness
    bool warned = false;
    foreach (fo.BoardObject bo in allBoard)
    {
      double min = bo.Thickness;
      if (edgeMaterial != null)
      {
        fo.material.MaterialProp mp = edgeMaterial.m_matProp;
        if (mp != null)
        {
          // A board counts when _b is at least its thickness. For example, with _b 16 an 18 thick
          // board triggers the question, while _b 22 counts it; a material without MaterialProp
          // counts none.
          if (mp._b < min)
          {
            if (!warned)
            {
                string mes = foStrings.EDGE_MAT_SMALL + "  " + foStrings.MAT_SMALL_CONT;
                if (MessageBox.Show(this, mes, foStrings.IDS_ERROR,
				    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
					return;
				}
				warned = true;
            }
          }
          else
          {
            _usedBoards++;
          }
        }
      }
      else
      {
        // With no material selected, every target board counts.
        _usedBoards++;
      }
    }
    _selectedMaterial = edgeMaterial;
		// Face is tested before back, then keep-current, so the first flag that is set decides the
		// type.
		if (selEdgeMat.FaceSelected)
		{
		  this.m_matType = 1;
		}
		else if (selEdgeMat.BackSelected)
		{
		  this.m_matType = 2;
		}
    else if (selEdgeMat.KeepCurrentSelected)
    {
			this.m_matType = -1;    
    }
		else
		{
			this.m_matType = 0;    
		}
    OkEnable();
	}

	protected override void OnClosing(CancelEventArgs e)
	{
		// Runs on both OK and Cancel and persists the window size and checkbox states alongside
		// the bank data.
		m_pd.saveData();
        EdgePlacerSettings.Default.MaterialWidth = this.Width;
        EdgePlacerSettings.Default.MaterialHeight = this.Height;
		EdgePlacerSettings.Default.ShortNames = chkShortNames.Checked;
        EdgePlacerSettings.Default.UseSimpleBoard = chkSimpleBoard.Checked;
        EdgePlacerSettings.Default.UseFigBoard = chkFigBoard.Checked;
        EdgePlacerSettings.Default.UseBentBoard = chkBentBoard.Checked;
		EdgePlacerSettings.Default.RemoveEdge = chkRemoveEdges.Checked;
        EdgePlacerSettings.Default.Save();
  	  base.OnClosing(e);
  }

	/// <summary>
	/// Saves the setting at once instead of waiting for the close.
	/// </summary>
	private void ShortNames(object sender, EventArgs e)
	{
		selEdgeMat.ShortNames = chkShortNames.Checked;
		chkShortNames.Image = chkShortNames.Checked ? EdgePlacerResource.layout_x32 : EdgePlacerResource.layout_content_x32;
    EdgePlacerSettings.Default.ShortNames = chkShortNames.Checked;
    EdgePlacerSettings.Default.Save();
  }

    /// <summary>
    /// Like the figured and bent handlers, this updates only the filter, icon and tooltip and
    /// re-evaluates OK; it does not rerun the thickness count.
    /// </summary>
    private void OnSimpleBoard(object sender, EventArgs e)
    {
        _filter._useSimpleBoards = chkSimpleBoard.Checked;
        if (chkSimpleBoard.Checked)
        {
            chkSimpleBoard.Image = EdgePlacerResource.board_x32;
            toolTip.SetToolTip(chkSimpleBoard, Strings.TT_UseSimpleBoards);
        }
        else
        {
            chkSimpleBoard.Image = EdgePlacerResource.NoSimpBoard_x32;
            toolTip.SetToolTip(chkSimpleBoard, Strings.TT_NotUseSimpleBoards);
        }
        OkEnable();
    }
    
  private void OnFigBoard(object sender, EventArgs e)
    {
        _filter._useFigureBoards = chkFigBoard.Checked;
        if (chkFigBoard.Checked)
        {
            chkFigBoard.Image = EdgePlacerResource.fig_board_x32;
            toolTip.SetToolTip(chkFigBoard, Strings.TT_UseFigBoards);
        }
        else
        {
            chkFigBoard.Image = EdgePlacerResource.NoFigBoard_x32;
            toolTip.SetToolTip(chkFigBoard, Strings.TT_NotUseFigBoards);
        }
        OkEnable();
  }
    
  private void OnBentBoard(object sender, EventArgs e)
  {
        _filter._useBentBoards = chkBentBoard.Checked;
        if (chkBentBoard.Checked)
        {
            chkBentBoard.Image = EdgePlacerResource.bend_board_x32;
            toolTip.SetToolTip(chkBentBoard, Strings.TT_UseBentBoards);
        }
        else
        {
            chkBentBoard.Image = EdgePlacerResource.NoBendBoard_x32;
            toolTip.SetToolTip(chkBentBoard, Strings.TT_NotUseBentBoards);
        }
        OkEnable();
  }

	/// <summary>
	/// Only updates the icon and tooltip; the caller reads the state through RemoveEdge.
	/// </summary>
	private void OnRemoveEdge(object sender, EventArgs e)
	{
		bool removeEdge = chkRemoveEdges.Checked;
		if (chkRemoveEdges.Checked)
		{
			chkRemoveEdges.Image = EdgePlacerResource.RemoveEdges;
			toolTip.SetToolTip(chkRemoveEdges, Strings.TT_RemoveEdge);
		}
		else
		{
			chkRemoveEdges.Image = EdgePlacerResource.NotRemoveEdges;
			toolTip.SetToolTip(chkRemoveEdges, Strings.TT_NoRemoveEdge);
		}
	}

    private void OkEnable()
    {
        // OK needs at least one board kind checked and a count that is unchecked (-1) or positive.
        // For example, all boxes cleared, or _usedBoards 0, disables it.
        bool possible = chkBentBoard.Checked || chkFigBoard.Checked || chkSimpleBoard.Checked;
        fo.Material m = selEdgeMat.getMaterial();
        butOK.Enabled = possible && (_usedBoards < 0 || _usedBoards > 0);
    }
    public bool UseSimple
    {
        get
        {
            return chkSimpleBoard.Checked;
        }
    }
    public bool UseFigure
    {
        get
        {
            return chkFigBoard.Checked;
        }
    }
    public bool UseBent
    {
      get
      {
        return chkBentBoard.Checked;
      }
    }
    public bool RemoveEdge
    {
      get
      {
        return chkRemoveEdges.Checked;
      }
    }
	/// <summary>
	/// Can be null when no material is chosen; the caller then relies on MaterialType to pick each
	/// board's face or back material.
	/// </summary>
	public fo.Material SelectedMaterial
	{
		get
		{
			return _selectedMaterial;
		}
	}
	public int MaterialType
	{
		get
		{
			return m_matType;
		}
	}

	#endregion

	/// <summary>
	/// The designer defaults check all three board boxes and wire the checkbox and selector events
	/// to the handlers above.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EdgeMaterialForm));
		this.lblMat = new System.Windows.Forms.Label();
		this.toolTip = new System.Windows.Forms.ToolTip(this.components);
		this.butOK = new System.Windows.Forms.Button();
		this.butCancel = new System.Windows.Forms.Button();
		this.chkBentBoard = new System.Windows.Forms.CheckBox();
		this.chkFigBoard = new System.Windows.Forms.CheckBox();
		this.chkSimpleBoard = new System.Windows.Forms.CheckBox();
		this.chkShortNames = new System.Windows.Forms.CheckBox();
		this.chkRemoveEdges = new System.Windows.Forms.CheckBox();
		this.breakLine1 = new bCAD_Controls.BreakLine();
		this.selEdgeMat = new fo.ui.SelectMatCtrl(false);
		this.SuspendLayout();
		// 
		// lblMat
		// 
		resources.ApplyResources(this.lblMat, "lblMat");
		this.lblMat.Name = "lblMat";
		// 
		// butOK
		// 
		resources.ApplyResources(this.butOK, "butOK");
		this.butOK.Image = EdgePlacerResource.Check_32x32;
		this.butOK.Name = "butOK";
		this.butOK.TabStop = false;
		this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
		this.butOK.Click += new System.EventHandler(this.butOK_click);
		// 
		// butCancel
		// 
		resources.ApplyResources(this.butCancel, "butCancel");
		this.butCancel.DialogResult = DialogResult.Cancel;
		this.butCancel.Image = EdgePlacerResource.Log_Out_32x32;
		this.butCancel.Name = "butCancel";
		this.butCancel.TabStop = false;
		this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
		this.butCancel.Click += new System.EventHandler(this.butCancel_click);
		// 
		// chkBentBoard
		// 
		resources.ApplyResources(this.chkBentBoard, "chkBentBoard");
		this.chkBentBoard.Checked = true;
		this.chkBentBoard.CheckState = System.Windows.Forms.CheckState.Checked;
		this.chkBentBoard.Image = EdgePlacerResource.bend_board_x32;
		this.chkBentBoard.Name = "chkBentBoard";
		this.toolTip.SetToolTip(this.chkBentBoard, resources.GetString("chkBentBoard.ToolTip"));
		this.chkBentBoard.UseVisualStyleBackColor = true;
		this.chkBentBoard.CheckedChanged += new System.EventHandler(this.OnBentBoard);
		// 
		// chkFigBoard
		// 
		resources.ApplyResources(this.chkFigBoard, "chkFigBoard");
		this.chkFigBoard.Checked = true;
		this.chkFigBoard.CheckState = System.Windows.Forms.CheckState.Checked;
		this.chkFigBoard.Image = EdgePlacerResource.fig_board_x32;
		this.chkFigBoard.Name = "chkFigBoard";
		this.toolTip.SetToolTip(this.chkFigBoard, resources.GetString("chkFigBoard.ToolTip"));
		this.chkFigBoard.UseVisualStyleBackColor = true;
		this.chkFigBoard.CheckedChanged += new System.EventHandler(this.OnFigBoard);
		// 
		// chkSimpleBoard
		// 
		resources.ApplyResources(this.chkSimpleBoard, "chkSimpleBoard");
		this.chkSimpleBoard.Checked = true;
		this.chkSimpleBoard.CheckState = System.Windows.Forms.CheckState.Checked;
		this.chkSimpleBoard.Image = EdgePlacerResource.board_x32;
		this.chkSimpleBoard.Name = "chkSimpleBoard";
		this.toolTip.SetToolTip(this.chkSimpleBoard, resources.GetString("chkSimpleBoard.ToolTip"));
		this.chkSimpleBoard.UseVisualStyleBackColor = true;
		this.chkSimpleBoard.CheckedChanged += new System.EventHandler(this.OnSimpleBoard);
		// 
		// chkShortNames
		// 
		resources.ApplyResources(this.chkShortNames, "chkShortNames");
		this.chkShortNames.Name = "chkShortNames";
		this.toolTip.SetToolTip(this.chkShortNames, resources.GetString("chkShortNames.ToolTip"));
		this.chkShortNames.CheckedChanged += new System.EventHandler(this.ShortNames);
		// 
		// chkRemoveEdges
		// 
		resources.ApplyResources(this.chkRemoveEdges, "chkRemoveEdges");
		this.chkRemoveEdges.Image = EdgePlacerResource.NotRemoveEdges;
		this.chkRemoveEdges.Name = "chkRemoveEdges";
		this.toolTip.SetToolTip(this.chkRemoveEdges, resources.GetString("chkRemoveEdges.ToolTip"));
		this.chkRemoveEdges.UseVisualStyleBackColor = true;
		this.chkRemoveEdges.CheckedChanged += new System.EventHandler(this.OnRemoveEdge);
		// 
		// breakLine1
		// 
		resources.ApplyResources(this.breakLine1, "breakLine1");
		this.breakLine1.Name = "breakLine1";
		this.breakLine1.TabStop = false;
		// 
		// selEdgeMat
		// 
		resources.ApplyResources(this.selEdgeMat, "selEdgeMat");
		this.selEdgeMat.FormCaption = "Select material";
		this.selEdgeMat.MaterialType = 2;
		this.selEdgeMat.Name = "selEdgeMat";
		this.selEdgeMat.ShortNames = false;
		this.selEdgeMat.ShowBackMatNode = true;
		this.selEdgeMat.ShowDeleteButton = false;
		this.selEdgeMat.ShowDeleteNode = true;
		this.selEdgeMat.ShowFaceMatNode = true;
		this.selEdgeMat.ShowKeepCurrentNode = false;
		this.selEdgeMat.ShowMaterialList = true;
		this.selEdgeMat.ShowSelectTexture = false;
		this.selEdgeMat.ShowThickness = true;
		this.selEdgeMat.TextureAngle = 0;
		this.selEdgeMat.MatBeforeChangeEvent += new fo.ui.MatBeforeChangeEventHandler(this.selEdgeMat_matBeforeChangeEvent);
		this.selEdgeMat.MatChangeEvent += new System.EventHandler(this.selEdgeMat_matChangeEvent);
		// 
		// EdgeMaterialForm
		// 
		this.AcceptButton = this.butOK;
		resources.ApplyResources(this, "$this");
		this.CancelButton = this.butCancel;
		this.Controls.Add(this.chkRemoveEdges);
		this.Controls.Add(this.chkBentBoard);
		this.Controls.Add(this.chkFigBoard);
		this.Controls.Add(this.chkSimpleBoard);
		this.Controls.Add(this.chkShortNames);
		this.Controls.Add(this.selEdgeMat);
		this.Controls.Add(this.butCancel);
		this.Controls.Add(this.butOK);
		this.Controls.Add(this.breakLine1);
		this.Controls.Add(this.lblMat);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "EdgeMaterialForm";
		this.ResumeLayout(false);
	}
}
}

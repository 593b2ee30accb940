/*
 * Shows a rectangular board as a 3x3 preview and lists its edges in a grid, so the user can select
 * sides and corners and give them an edge type and a material. The preview cell flags in
 * _sellectedRows and the grid rows are kept in step by findRow, storeSelection, getSelection and
 * restoreSelection. All four walk the edges in the same counterclockwise order, starting at the
 * bottom side and skipping corners whose type is zero. setCornerType fixes edgeCount, then setEdge
 * builds one row per edge from the bank in m_rootEdge, and getEdge reads the rows back. Arc
 * corners chain neighbouring rows into groups, so selecting or flipping one row acts on the whole
 * group.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using TreeNode = System.Windows.Forms.TreeNode;

using foStrings = CyteRel.Plugins.Furniture.foStrings;

namespace CyteRel.Plugins.Furniture.Boards
{
	/// <summary>
	/// This control is responsible for the display of a simple (non-eredeti) board and for setting the edge headers.
	/// </summary>
  [System.ComponentModel.ToolboxItem(true)]
  public partial class SmpBoardEdgeCtrl : System.Windows.Forms.UserControl
  {
    #region [PROPERTIES]

    /// <summary>
    /// Board thickness set by setBoardSize. It is pushed onto edges before they are used and
    /// checked with isSuitableForThickness.
    /// </summary>
    private double _thickness;
    private Bitmap bmp;
    /// <summary>
    /// Four corner types (0 none, 1 arc, 2 chamfer) indexed as drawn: 0 bottom-left, 1
    /// bottom-right, 2 top-right, 3 top-left.
    /// </summary>
    private int[] _cornerType;
    /// <summary>
    /// One flag per preview cell, index = row * 3 + column with row 0 at the top. 1, 3, 5 and 7 are
    /// the top, left, right and bottom sides, 0, 2, 6 and 8 are corners, and 4 is the board centre.
    /// </summary>
    private bool[] _sellectedRows;
    /// <summary>
    /// Side length of one preview cell, a third of the panel width. elSize_2 and elSize_4 are its
    /// integer half and quarter.
    /// </summary>
    private int elSize;
    private int elSize_2;
    private int elSize_4;
    /// <summary>
    /// Scratch drawing coordinates that each draw method overwrites, so no value carries over
    /// between calls.
    /// </summary>
    private int xPos;
    private int yPos;

    /// <summary>
    /// Csak nézeti információ, hogy a form éleiben felsorolt él melyik élhez tartozik.
    /// </summary>
    private string[] cornerName = new string[] { "1-2", "2", "2-3", "3", "3-4", "4", "4-1", "1" };

    private EditEdgeParamForm editForm;
    private fo.Edges.RootEdge m_rootEdge;
    private string FACE_MATERIAL = foStrings.IDS_EDGE_FACE_MAT;
    private string BACK_MATERIAL = foStrings.ID_EDGE_BACK_MAT;

    /// <summary>
    /// Raised by one for each non-zero corner in setCornerType; for example corner types {0,1,0,2}
    /// give 6.
    /// </summary>
    private int edgeCount = 4;			// a falapon lévő élek száma
    /// <summary>
    /// Kept at the board thickness by setBoardSize.
    /// </summary>
    private fo.Edges.EdgeSimple simp = new fo.Edges.EdgeSimple();

    /// <summary>
    /// The grid's data source, one EdgeRow per edge in counterclockwise order; rebuilt by setEdge.
    /// </summary>
    private SmpBoardEdgesArrayList curEdge;
    private ToolTip toolTip;
		private DataGridViewTextBoxColumn Number;
		private DataGridViewTextBoxColumn Type;
		private DataGridViewTextBoxColumn Material;
		private DataGridViewImageColumn Rotate;

    /// <summary>
    /// Last material picked in selEdgeMat; assignMaterials gives this same instance to every
    /// selected row.
    /// </summary>
    private fo.Material m_selMaterial;

    /// <summary>
    /// Backing delegate for EdgeGeomChangeEvent, combined and removed by the event accessors.
    /// </summary>
    private EventHandler edgeEvent;

    #endregion
    /// <summary>
    /// Raised by tVEdgeType_afterSelect after a new edge type has been written to the selected
    /// rows.
    /// </summary>
    [Browsable(true)]
    public virtual event EventHandler EdgeGeomChangeEvent
    {
      add { this.edgeEvent = (EventHandler)Delegate.Combine(edgeEvent, value); }
      remove { this.edgeEvent = (EventHandler)Delegate.Remove(edgeEvent, value); }
    }

    #region [CONTRUCT]
    /// <summary>
    /// InitializeComponent has to run before init, because init reads the panel size and the named
    /// grid columns it creates.
    /// </summary>
    public SmpBoardEdgeCtrl()
    {
      InitializeComponent();

      init();
    }
    #endregion

    #region [FINISH]
    /// <summary>
    /// Disposing components also releases the tooltip and image list that were created inside that
    /// container.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Calls the subscribers with this control as sender; nothing happens when none are attached.
    /// </summary>
    protected internal virtual void OnEdgeGeomChangeEvent(EventArgs event_Renamed)
    {
      if (edgeEvent != null)
        edgeEvent(this, event_Renamed);
    }

    #endregion

    #region [INIT] ............................
    /// <summary>
    /// Looks up the grid columns by the names given in InitializeComponent; the material picker
    /// caption is taken from label1's text.
    /// </summary>
    private void setLanguage()
    {
      lVEdge.Columns["Number"].HeaderText = foStrings.ID_NUMBER;
      lVEdge.Columns["Type"].HeaderText = foStrings.ID_TYPE;
      lVEdge.Columns["Material"].HeaderText = foStrings.ID_MATERIAL;
			lVEdge.Columns["Rotate"].HeaderText = foStrings.ID_TURN_OVER1;
      selEdgeMat.FormCaption = this.label1.Text;
    }
    /// <summary>
    /// Puts the grid row selection back in line with the preview flags whenever the control
    /// receives focus.
    /// </summary>
    protected override void OnGotFocus(EventArgs e)
		{
			refreshListViewRow();
    }

		/// <summary>
		/// Order matters here: the bitmap and the flag array must exist before setCornerType,
		/// because it paints the bitmap and clears the flags. The board thickness is set before the
		/// default rows are built.
		/// </summary>
		void init()
		{
			this.setLanguage();

			this.m_rootEdge = new fo.Edges.RootEdge();
			this.m_rootEdge.init();

			this.m_selMaterial = null;

			// Point(Size) puts the client width in X. For example, a width of 180 gives elSize 60,
			// elSize_2 30, elSize_4 15 and a 180x180 bitmap.
			this.elSize = (new Point(this.panel_pre.ClientSize)).X / 3;
			this.elSize_2 = this.elSize / 2;
			this.elSize_4 = this.elSize / 4;

			this.bmp = new Bitmap(this.elSize * 3, this.elSize * 3);

			this._sellectedRows = new bool[9];
			for (int i = 0; i < 9; i++)
				this._sellectedRows[i] = false;

			this._cornerType = new int[4];
			this.setCornerType(this._cornerType);
			this.setBoardSize(300.0, 300.0, 16.0);

			this.lVEdge.AutoGenerateColumns = false;

			this.curEdge = SmpBoardEdgesArrayList.SimpleRectangleBoardEdges(this.m_rootEdge);
			this.lVEdge.DataSource = this.curEdge;

			// Binds each column to an EdgeRow property; AutoGenerateColumns was turned off above
			// so that only these four columns appear.
			this.lVEdge.Columns["Number"].DataPropertyName = "Side";
			this.lVEdge.Columns["Type"].DataPropertyName = "Type";
			this.lVEdge.Columns["Material"].DataPropertyName = "MaterialFullName";
			this.lVEdge.Columns["Rotate"].DataPropertyName = "RotatedImage";

			this.lVEdge.AutoSize = true;

			this.editForm = new EditEdgeParamForm();
		}

    /// <summary>
    /// Both materials are cast to FurObjectMat before they are handed to the picker.
    /// </summary>
    public virtual void setFaceBackMaterial(fo.Material faceMat, fo.Material backMat)
    {
      this.selEdgeMat.setFaceMaterial((fo.FurObjectMat)faceMat);
      this.selEdgeMat.setBackMaterial((fo.FurObjectMat)backMat);
    }

    /// <summary>
    /// Beállítja a lap sarkainál lévő élek típusát.
    /// Hívódik amikor betöltjük egy bútorból éppen készülő lapra az éleket.
    /// </summary>
    /// <param name="cn_type">cn_type[i] értéke: 0 - nincs él, 1 - ív él, 2 - 45 fokos ferde.</param>
    public virtual void setCornerType(int[] cn_type)
    {
      // An array that is not exactly four long is ignored, and edgeCount and the corners keep
      // their old values.
      if (cn_type == null || (int)cn_type.Length != 4)
        return;

      // edgeCount starts from the four sides and gains one row per corner edge. setEdge, getEdge
      // and the row-mapping methods all rely on this count matching the grid.
      this.edgeCount = 4;
      for (int i = 0; i < 4; i++)
      {
        this._cornerType[i] = cn_type[i];
        if ((int)this._cornerType[i] != 0)
          this.edgeCount++;
      }
      // Blanks the cached bitmap and drops every selection flag, because a new corner layout
      // changes which cells and rows exist.
      Graphics g = Graphics.FromImage(this.bmp);
      g.FillRectangle(new SolidBrush(SystemColors.Control), 0, 0, this.elSize * 3, this.elSize * 3);
      g.Dispose();
      for (int k = 0; k < (int)this._sellectedRows.Length; k++)
        this._sellectedRows[k] = false;
      this.panel_pre.Invalidate();
      this.panel_pre.Update();
    }

    /// <summary>
    /// Looks up the simple edge in the bank by its fixed Guid. It is the fallback whenever a
    /// requested edge is not found or does not suit the thickness.
    /// </summary>
    public virtual fo.Edges.IEdge getSimpleEdge()
    {
      return this.m_rootEdge.find(fo.Edges.EdgeSimple.EdgeSimpleGuid);
    }

    public virtual fo.Edges.RootEdge getRootEdge()
    {
      return this.m_rootEdge;
    }
    #endregion

	/// <summary>
	/// Beolvassa a bankból a megadott él leírását.
	/// Aminek a paraméteri rendezhetőek
	/// </summary>
	/// <param name="param">Beolvasandó él leírása.</param>
	/// <returns>
	/// A beolvasott él.
	/// Ha nincs ilyen nevű él, akkor egy négyszögletTábla típusú él. (Amelynek nulla a vastagsága.)
	/// </returns>
	public virtual fo.Edges.IEdge getBankEdgeForSet(fo.Edge param)
    {
		// Finds the bank group for the stored edge. A group is searched further for the entry with
		// matching parameters, and the entry is created by setMissingEdge when it is absent. The
		// returned object belongs to the bank, so callers such as setEdge copy it before editing.
		fo.Edges.IEdge newEdge = fo.FurUtil.findEdgeGroup(this.m_rootEdge, param);
		if (newEdge == null)
			newEdge = getSimpleEdge();
		else if (newEdge.GroupEdge)
		{
			fo.Edges.IEdge edge = fo.FurUtil.findEdge(newEdge, param);
			if (edge == null)
				edge = setMissingEdge(newEdge, param);
			newEdge = edge;
		}

		newEdge.setBoardThickness(this._thickness);
		return newEdge;
    }
    #region COPIED_FROM_FUREDITOR ............

    /// <summary>
    /// Same lookup as the overload above, but keyed on an edge object: first by EdgeID in the root,
    /// then by name and parameters inside a group.
    /// </summary>
    public virtual fo.Edges.IEdge getBankEdgeForSet(fo.Edges.IEdge param)
    {
      fo.Edges.IEdge load = this.m_rootEdge.find(param.EdgeID);
      if (load == null)
        load = this.getSimpleEdge();
      else if (load.GroupEdge)
      {
        fo.Edges.IEdge iEdge = load.find(param.Name, param.getParameters());
        if (iEdge == null)
          iEdge = this.setMissingEdge(load, param);
        load = iEdge;
      }
      load.setBoardThickness(this._thickness);
      return load;
    }

    /// <summary>
    /// Rebuilds every row from param, which must hold at least edgeCount entries in
    /// counterclockwise order. Change events are suspended while the list is refilled and reset
    /// once at the end, so the grid redraws only once.
    /// </summary>
    public virtual void setEdge(fo.Edge[] param)
    {
      bool flag = false;
		this.curEdge.RaiseListChangedEvents = false;
		this.curEdge.Clear();

      int nameIndex = 0;
      int corner = 1;
      // flag alternates between side and corner. On a corner step, a zero corner type makes
      // nameIndex skip that corner's name and flag stays set, so the next side is labelled in the
      // same pass. For example, corners {0,1,0,0} label the rows 1-2, 2, 2-3, 3-4, 4-1.
      for (int k = 0; k < this.edgeCount; )
      {
        if (flag)
        {
          if (this._cornerType[corner] == 0)
            nameIndex++;
          else
            flag = !flag;
          // corner walks 1, 2, 3, 0, the same order as the cornerName corners "2", "3", "4", "1".
          if (++corner == 4)
            corner = 0;
        }
        else
          flag = !flag;

        fo.Edges.IEdge bankEdge = this.getBankEdgeForSet(param[k]);
        EdgeRow row = new EdgeRow(bankEdge.getCopy(), this.cornerName[nameIndex]);
        // An edge that does not suit the current thickness is swapped for a copy of the simple
        // edge. Rotation and material from param are still applied to it below.
        if (!row.Edge.isSuitableForThickness(this._thickness))
        {
          bankEdge = this.getSimpleEdge();
          row.Edge = bankEdge.getCopy();
        }

			row.Edge.Rotated = param[k].rotate;
			row.Material = this.getMaterial(param[k].material);
			row.MaterialType =  param[k].material_type;

        this.curEdge.Add(row);
        ++k;
        ++nameIndex;
      }

		this.curEdge.RaiseListChangedEvents = true;
		this.curEdge.ResetBindings();
		this.lVEdge.CurrentRow.Selected = false;
    }

    /// <summary>
    /// Returns one edge per row with the current thickness applied first, and with the row's
    /// material and material type copied onto each result.
    /// </summary>
    public virtual fo.Edge[] getEdge()
    {
      fo.Edge[] edgeArray = new fo.Edge[this.edgeCount];
      for (int index = 0; index < this.edgeCount; ++index)
      {
        this.curEdge[index].Edge.setBoardThickness(this._thickness);
        edgeArray[index] = this.curEdge[index].Edge.getEdge();
        edgeArray[index].material = this.curEdge[index].Material;
				edgeArray[index].material_type = this.curEdge[index].MaterialType;
      }
      return edgeArray;
    }

    /// <summary>
    /// Only t is used here; it goes to the root bank and the simple edge so that later thickness
    /// checks and copies see it.
    /// </summary>
    public virtual void setBoardSize(double a, double b, double t)
    {
      this._thickness = t;
      this.m_rootEdge.setBoardThickness(t);
      this.simp.setBoardThickness(t);
    }

    /// <summary>
    /// Creates a group member from the stored edge description and adds it to the group. Its tree
    /// node is attached under the group's node so that it appears in the selection tree.
    /// </summary>
    private fo.Edges.IEdge setMissingEdge(fo.Edges.IEdge parent, fo.Edge edge)
    {
      fo.Edges.IEdge defaultEdge = parent.getEdgeForParameters();
		defaultEdge.fromEdge(edge);
      parent.addEdge(defaultEdge);
      fo.Edges.TreeNodeEdge attachedObj = (fo.Edges.TreeNodeEdge)parent.AttachedObj;
      fo.Edges.TreeNodeEdge edgeTree = defaultEdge.getEdgeTree(true);
		((TreeNode)attachedObj).Nodes.Add(edgeTree);
      return defaultEdge;
    }

	/// <summary>
	/// Adds a copy of the given edge to the group and hangs its tree node under the group's node;
	/// the copy is what is returned.
	/// </summary>
	private fo.Edges.IEdge setMissingEdge(fo.Edges.IEdge parent, fo.Edges.IEdge edge)
    {
      fo.Edges.IEdge copy = edge.getCopy();
      parent.addEdge(copy);
      fo.Edges.TreeNodeEdge attachedObj = (fo.Edges.TreeNodeEdge)parent.AttachedObj;
      fo.Edges.TreeNodeEdge edgeTree = copy.getEdgeTree(true);
		((TreeNode)attachedObj).Nodes.Add(edgeTree);
      return copy;
    }
    #endregion

	/// <summary>
	/// A null material stays null. Otherwise the row gets a new Material built from the given one,
	/// not the caller's instance.
	/// </summary>
	private fo.Material getMaterial(fo.Material material)
	{
		if (material == null)
			return null;

		return new fo.Material(material);
	}

    /// <summary>
    /// The tree is assigned after read so that selectEdgeSection shows the loaded edges.
    /// </summary>
    public virtual void readEdgeData()
    {
      this.m_rootEdge.read();

    	this.selectEdgeSection.EdgesTree = this.m_rootEdge;   // load edges from file
    }

    /// <summary>
    /// Writes the whole edge bank through the root edge's own write.
    /// </summary>
    public void writeEdgeData(string dir)
    {
      this.m_rootEdge.write();
    }

    //----------------------------------------- UI -----------------------------------------
    //----------sarok kiválasztások---------------
    // nincs/ív/ferde
    #region CORNER_SELECTION ............

    void findContEdge(int no, bool[] tmp_sel)
    {
      // Copies the flag of cell no to the cells linked to it through arc corners (type 1), walking
      // round the board in both directions until a non-arc corner. Side cells (1, 3, 5, 7) hand on
      // to a corner cell and recurse into that corner's case. The corner cases do not recurse, so
      // the walk ends.
      switch (no)
      {
        case 0:	//1-2
          if (this._cornerType[3] == 1) //ott nincs él és a szomszédjában van ív él
          {
            tmp_sel[1] = tmp_sel[3] = tmp_sel[0];
            if (this._cornerType[2] == 1) //ott nincs él és a szomszédjában van ív él
            {
              tmp_sel[2] = tmp_sel[5] = tmp_sel[0];
              if (this._cornerType[1] == 1) //ott nincs él és a szomszédjában van ív él
              {
                tmp_sel[8] = tmp_sel[7] = tmp_sel[0];
                if (this._cornerType[0] == 1) //ott nincs él és a szomszédjában van ív él
                  tmp_sel[6] = tmp_sel[0];
              }
            }
          }
          if (this._cornerType[0] == 1) //ott nincs él és a szomszédjában van ív él
          {
            tmp_sel[6] = tmp_sel[7] = tmp_sel[0];
            if (this._cornerType[1] == 1) //ott nincs él és a szomszédjában van ív él
            {
              tmp_sel[8] = tmp_sel[5] = tmp_sel[0];
              if (this._cornerType[2] == 1) //ott nincs él és a szomszédjában van ív él
                tmp_sel[2] = tmp_sel[0];
            }
          }
          break;
        case 1:	//2
          if (this._cornerType[3] == 1) //ott nincs él és a szomszédjában van ív él
          {
            tmp_sel[0] = tmp_sel[1];
            this.findContEdge(0, tmp_sel);
          }

          if (this._cornerType[2] != 1) //ott nincs él és a szomszédjában van ív él
            return;

          tmp_sel[2] = tmp_sel[1];
          this.findContEdge(2, tmp_sel);
          return;

        case 2:	//2-3
          if (this._cornerType[2] != 1) //ott nincs él és a szomszédjában van ív él
            return;

          tmp_sel[1] = tmp_sel[5] = tmp_sel[2];
          if (this._cornerType[1] == 1) //ott nincs él és a szomszédjában van ív él
          {
            tmp_sel[8] = tmp_sel[7] = tmp_sel[2];
            if (this._cornerType[0] == 1) //ott nincs él és a szomszédjában van ív él
            {
              tmp_sel[6] = tmp_sel[3] = tmp_sel[2];
              if (this._cornerType[3] == 1) //ott nincs él és a szomszédjában van ív él
                tmp_sel[0] = tmp_sel[2];
            }
          }
          if (this._cornerType[3] == 1) //ott nincs él és a szomszédjában van ív él
          {
            tmp_sel[0] = tmp_sel[3] = tmp_sel[2];
            if (this._cornerType[0] == 1) //ott nincs él és a szomszédjában van ív él
            {
              tmp_sel[6] = tmp_sel[7] = tmp_sel[2];
              if (this._cornerType[1] == 1) //ott nincs él és a szomszédjában van ív él
                tmp_sel[8] = tmp_sel[2];
            }
          }
          break;
        case 3:	//3
          if (this._cornerType[3] == 1) //ott nincs él és a szomszédjában van ív él
          {
            tmp_sel[0] = tmp_sel[3];
            this.findContEdge(0, tmp_sel);
          }

          if (this._cornerType[0] != 1) //ott nincs él és a szomszédjában van ív él
            return;

          tmp_sel[6] = tmp_sel[3];
          this.findContEdge(6, tmp_sel);
          return;

        case 5:	//4
          if (this._cornerType[2] == 1) //ott nincs él és a szomszédjában van ív él
          {
            tmp_sel[2] = tmp_sel[5];
            this.findContEdge(2, tmp_sel);
          }

          if (this._cornerType[1] != 1) //ott nincs él és a szomszédjában van ív él
            break;

          tmp_sel[8] = tmp_sel[5];
          this.findContEdge(8, tmp_sel);
          break;

        case 8:	//3-4
          if (this._cornerType[1] == 1)
          {//ott nincs él és a szomszédjában van ív él
            tmp_sel[7] = tmp_sel[5] = tmp_sel[8];
            if (this._cornerType[0] == 1) //ott nincs él és a szomszédjában van ív él
            {
              tmp_sel[6] = tmp_sel[3] = tmp_sel[8];
              if (this._cornerType[3] == 1) //ott nincs él és a szomszédjában van ív él
              {
                tmp_sel[0] = tmp_sel[1] = tmp_sel[8];
                if (this._cornerType[2] == 1) //ott nincs él és a szomszédjában van ív él
                  tmp_sel[2] = tmp_sel[8];
              }
            }
          }
          if (this._cornerType[2] == 1) //ott nincs él és a szomszédjában van ív él
          {
            tmp_sel[2] = tmp_sel[1] = tmp_sel[8];
            if (this._cornerType[2] == 1) //ott nincs él és a szomszédjában van ív él
            {
              tmp_sel[0] = tmp_sel[3] = tmp_sel[8];
              if (this._cornerType[0] == 1) //ott nincs él és a szomszédjában van ív él
                tmp_sel[6] = tmp_sel[8];
            }
          }
          break;
        case 7:	//4-1
          if (this._cornerType[1] == 1) //ott nincs él és a szomszédjában van ív él
          {
            tmp_sel[8] = tmp_sel[7];
            this.findContEdge(8, tmp_sel);
          }

          if (this._cornerType[0] != 1) //ott nincs él és a szomszédjában van ív él
            break;

          tmp_sel[6] = tmp_sel[7];
          this.findContEdge(6, tmp_sel);
          break;

        case 6:	//1
          if (this._cornerType[0] == 1) //ott nincs él és a szomszédjában van ív él
          {
            tmp_sel[7] = tmp_sel[3] = tmp_sel[6];
            if (this._cornerType[3] == 1) //ott nincs él és a szomszédjában van ív él
            {
              tmp_sel[0] = tmp_sel[1] = tmp_sel[6];
              if (this._cornerType[2] == 1) //ott nincs él és a szomszédjában van ív él
              {
                tmp_sel[2] = tmp_sel[5] = tmp_sel[6];
                if (this._cornerType[1] == 1) //ott nincs él és a szomszédjában van ív él
                  tmp_sel[8] = tmp_sel[6];
              }
            }
          }
          if (this._cornerType[1] == 1) //ott nincs él és a szomszédjában van ív él
          {
            tmp_sel[8] = tmp_sel[5] = tmp_sel[6];
            if (this._cornerType[2] == 1) //ott nincs él és a szomszédjában van ív él
            {
              tmp_sel[2] = tmp_sel[1] = tmp_sel[6];
              if (this._cornerType[3] == 1) //ott nincs él és a szomszédjában van ív él
                tmp_sel[0] = tmp_sel[6];
            }
          }
          break;
      }
    }

    #endregion
    #region TRY_TO_COMPARE_TWO_IEDGE ............
    /// <summary>
    /// Two edges match when their EdgeIDs compare equal and their parameter arrays are both null,
    /// both empty, or equal element by element. For example, {16, 2} and {16, 2} match, but null
    /// and an empty array do not.
    /// </summary>
    bool compare(fo.Edges.IEdge edge1, fo.Edges.IEdge edge2)
    {
      if (edge1.EdgeID.CompareTo(edge2.EdgeID) != 0)
        return false;

      double[] me_visszad1 = edge1.getParameters();
      double[] me_visszad2 = edge2.getParameters();

      if (me_visszad1 == null && me_visszad2 == null)
        return true;

      if (me_visszad1 != null && me_visszad2 != null && me_visszad1.Length == 0 && me_visszad2.Length == 0)
        return true;

      if (me_visszad1 != null && me_visszad2 != null && me_visszad1.Length > 0 && me_visszad2.Length > 0 && me_visszad1.Length == me_visszad2.Length)
      {
        for (int l = 0; l < me_visszad1.Length; l++)
        {
          if (me_visszad1[l] != me_visszad2[l])
            return false;
        }
        return true;
      }
      return false;
    }
    #endregion

    #region DRAWING_THE_EDGES ............
    /*
    * <summary>
    * Felírja az él sorszámait,a form tükrözésének megfelelően.
    * </summary>
    * <param name="g">A rajzoláshoz</param>
    */
    void drawNumber(Graphics g)
    {
      // Labels are placed around the panel edge: side labels at the middle of each side, corner
      // labels inset 5 pixels, and a corner label only when that corner has an edge.
      GraphicsManager.manager.SetBackColor(g, SystemColors.Control);
      string s = "1-2";
      Point pt = new Point(this.panel_pre.ClientSize);
      Point szt = GraphicsManager.GetTextSize(g, this.panel_pre.Font, s);
      this.xPos = pt.X / 2 - szt.X / 2;
      this.yPos = pt.Y - szt.Y;
      HatchBrush sandBrush = GraphicsManager.manager.GetBrush(g);
      g.DrawString(s, this.panel_pre.Font, sandBrush, (float)this.xPos, (float)this.yPos);
      if ((int)this._cornerType[1] != 0)
      {
        s = "2";
        szt = GraphicsManager.GetTextSize(g, this.panel_pre.Font, s);
        this.xPos = pt.X - szt.X - 5;
        this.yPos = pt.Y - szt.Y - 5;
        g.DrawString(s, this.panel_pre.Font, sandBrush, (float)this.xPos, (float)this.yPos);
      }
      s = "2-3";
      szt = GraphicsManager.GetTextSize(g, this.panel_pre.Font, s);
      this.xPos = pt.X - szt.X;
      this.yPos = pt.Y / 2 - szt.Y / 2;
      g.DrawString(s, this.panel_pre.Font, sandBrush, (float)this.xPos, (float)this.yPos);
      if ((int)this._cornerType[2] != 0)
      {
        s = "3";
        szt = GraphicsManager.GetTextSize(g, this.panel_pre.Font, s);
        this.xPos = pt.X - szt.X - 5;
        this.yPos = 5;
        g.DrawString(s, this.panel_pre.Font, sandBrush, (float)this.xPos, (float)this.yPos);
      }
      s = "3-4";
      szt = GraphicsManager.GetTextSize(g, this.panel_pre.Font, s);
      this.xPos = pt.X / 2 - szt.X / 2;
      this.yPos = 0;
      g.DrawString(s, this.panel_pre.Font, sandBrush, (float)this.xPos, (float)this.yPos);
      if ((int)this._cornerType[3] != 0)
      {
        s = "4";
        szt = GraphicsManager.GetTextSize(g, this.panel_pre.Font, s);
        this.xPos = 5;
        this.yPos = 5;
        g.DrawString(s, this.panel_pre.Font, sandBrush, (float)this.xPos, (float)this.yPos);
      }
      s = "4-1";
      szt = GraphicsManager.GetTextSize(g, this.panel_pre.Font, s);
      this.xPos = 2;
      this.yPos = pt.Y / 2 - szt.Y / 2;
      g.DrawString(s, this.panel_pre.Font, sandBrush, (float)this.xPos, (float)this.yPos);
      if ((int)this._cornerType[0] != 0)
      {
        s = "1";
        szt = GraphicsManager.GetTextSize(g, this.panel_pre.Font, s);
        this.xPos = 5;
        this.yPos = pt.Y - szt.Y - 5;
        g.DrawString(s, this.panel_pre.Font, sandBrush, (float)this.xPos, (float)this.yPos);
      }
    }

    /// <summary>
    /// Bottom side along y = 2.5 cells. Where a corner is absent the line runs half a cell further
    /// to meet the side line. For example, with elSize 60 and no corners it spans x 30 to 150 at y
    /// 150.
    /// </summary>
    void drawBottom(Graphics g, bool selected)
    {
      int corn_dist = this.elSize;
      this.xPos = this.elSize;
      this.yPos = 2 * this.elSize + this.elSize_2;
      if ((int)this._cornerType[0] == 0)
      {
        corn_dist = corn_dist + this.elSize_2;
        this.xPos = this.elSize_2;
      }
      if ((int)this._cornerType[1] == 0)
        corn_dist = corn_dist + this.elSize_2;
      Pen pen = new Pen(selected ? Color.Red : Color.Black, 3.0f);
      pen.DashStyle = DashStyle.Solid;
      g.DrawLine(pen, this.xPos, this.yPos, this.xPos + corn_dist, this.yPos);
    }

    /// <summary>
    /// Top side along y = half a cell. It is lengthened on the left for a missing top-left corner
    /// (type index 3) and on the right for a missing top-right corner (index 2).
    /// </summary>
    void drawTop(Graphics g, bool selected)
    {
      int corn_dist = this.elSize;
      this.xPos = this.elSize;
      this.yPos = this.elSize_2;
      if ((int)this._cornerType[3] == 0)
      {
        corn_dist = corn_dist + this.elSize_2;
        this.xPos = this.elSize_2;
      }
      if ((int)this._cornerType[2] == 0)
        corn_dist = corn_dist + this.elSize_2;
      Pen pen = new Pen(selected ? Color.Red : Color.Black, 3.0f);
      pen.DashStyle = DashStyle.Solid;
      g.DrawLine(pen, this.xPos, this.yPos, this.xPos + corn_dist, this.yPos);
    }

    /// <summary>
    /// Left side along x = half a cell. It starts higher when the top-left corner is absent and
    /// ends lower when the bottom-left corner is absent.
    /// </summary>
    void drawLeft(Graphics g, bool selected)
    {
      int corn_dist = this.elSize;
      this.xPos = this.elSize_2;
      this.yPos = this.elSize;
      if ((int)this._cornerType[3] == 0)
      {
        corn_dist = corn_dist + this.elSize_2;
        this.yPos = this.elSize_2;
      }
      if ((int)this._cornerType[0] == 0)
        corn_dist = corn_dist + this.elSize_2;
      Pen pen = new Pen(selected ? Color.Red : Color.Black, 3.0f);
      pen.DashStyle = DashStyle.Solid;
      g.DrawLine(pen, this.xPos, this.yPos, this.xPos, this.yPos + corn_dist);
    }

    /// <summary>
    /// Right side along x = 2.5 cells, lengthened the same way for missing top-right and
    /// bottom-right corners.
    /// </summary>
    void drawRight(Graphics g, bool selected)
    {
      int corn_dist = this.elSize;
      this.xPos = this.elSize_2 + 2 * this.elSize;
      this.yPos = this.elSize;
      if ((int)this._cornerType[2] == 0)
      {
        corn_dist = corn_dist + this.elSize_2;
        this.yPos = this.elSize_2;
      }
      if ((int)this._cornerType[1] == 0)
        corn_dist = corn_dist + this.elSize_2;
      Pen pen = new Pen(selected ? Color.Red : Color.Black, 3.0f);
      pen.DashStyle = DashStyle.Solid;
      g.DrawLine(pen, this.xPos, this.yPos, this.xPos, this.yPos + corn_dist);
    }

    /// <summary>
    /// Bottom-left corner edge. An arc of radius half a cell centred on the inner grid point joins
    /// the end of the left line to the start of the bottom line; a chamfer joins the same two
    /// points with a straight line. With elSize 60 both run from (30,120) to (60,150).
    /// </summary>
    void drawLBConer(Graphics g, bool selected)
    {
      if ((int)this._cornerType[0] == 0)
        return;
      Pen pen = new Pen(selected ? Color.Red : Color.Black, 3.0f);
      pen.DashStyle = DashStyle.Solid;
      if ((int)this._cornerType[0] == 1)
      {
        this.xPos = this.elSize;
        this.yPos = 2 * this.elSize;
        // GDI+ angles run clockwise from the x axis with y pointing down, so starting at 180 and
        // sweeping -90 covers the quarter from the left point to the bottom point.
        g.DrawArc(pen, new Rectangle(this.xPos - this.elSize_2, this.yPos - this.elSize_2, 2 * this.elSize_2, 2 * this.elSize_2), -180f, -90f);
      }
      else
      {
        this.xPos = this.elSize_2;
        this.yPos = 2 * this.elSize;
        g.DrawLine(pen, this.xPos, this.yPos, this.xPos + this.elSize_2, this.yPos + this.elSize_2);
      }
    }

    /// <summary>
    /// Bottom-right corner edge, mirroring the bottom-left case about the vertical centre line.
    /// </summary>
    void drawRBConer(Graphics g, bool selected)
    {
      if ((int)this._cornerType[1] == 0)
        return;
      Pen pen = new Pen(selected ? Color.Red : Color.Black, 3.0f);
      pen.DashStyle = DashStyle.Solid;
      if ((int)this._cornerType[1] == 1)
      {
        this.xPos = 2 * this.elSize;
        this.yPos = 2 * this.elSize;
        g.DrawArc(pen, new Rectangle(this.xPos - this.elSize_2, this.yPos - this.elSize_2, 2 * this.elSize_2, 2 * this.elSize_2), -270f, -90f);
      }
      else
      {
        this.xPos = 2 * this.elSize + this.elSize_2;
        this.yPos = 2 * this.elSize;
        g.DrawLine(pen, this.xPos, this.yPos, this.xPos - this.elSize_2, this.yPos + this.elSize_2);
      }
    }

    /// <summary>
    /// Top-right corner edge, a quarter arc from 0 sweeping -90, or a chamfer from the top line to
    /// the right line.
    /// </summary>
    void drawRTConer(Graphics g, bool selected)
    {
      if ((int)this._cornerType[2] == 0)
        return;
      Pen pen = new Pen(selected ? Color.Red : Color.Black, 3.0f);
      pen.DashStyle = DashStyle.Solid;
      if ((int)this._cornerType[2] == 1)
      {
        this.xPos = 2 * this.elSize;
        this.yPos = this.elSize;
        g.DrawArc(pen, new Rectangle(this.xPos - this.elSize_2, this.yPos - this.elSize_2, 2 * this.elSize_2, 2 * this.elSize_2), -0.0f, -90f);
      }
      else
      {
        this.xPos = 2 * this.elSize;
        this.yPos = this.elSize_2;
        g.DrawLine(pen, this.xPos, this.yPos, this.xPos + this.elSize_2, this.yPos + this.elSize_2);
      }
    }

    /// <summary>
    /// Top-left corner edge, a quarter arc from -90 sweeping -90, or a chamfer from the top line to
    /// the left line.
    /// </summary>
    void drawLTConer(Graphics g, bool selected)
    {
      if ((int)this._cornerType[3] == 0)
        return;
      Pen pen = new Pen(selected ? Color.Red : Color.Black, 3.0f);
      pen.DashStyle = DashStyle.Solid;
      if ((int)this._cornerType[3] == 1)
      {
        this.xPos = this.elSize;
        this.yPos = this.elSize;
        g.DrawArc(pen, new Rectangle(this.xPos - this.elSize_2, this.yPos - this.elSize_2, 2 * this.elSize_2, 2 * this.elSize_2), -90f, -90f);
      }
      else
      {
        this.xPos = this.elSize;
        this.yPos = this.elSize_2;
        g.DrawLine(pen, this.xPos, this.yPos, this.xPos - this.elSize_2, this.yPos + this.elSize_2);
      }
    }
    //  x = xPos = 0
    //0-------------1-----------2-----------0
    //|             |           |           |
    //|             |           |           |
    //|             |           |           |
    // 4------------5-----------3 y = yPos = 0
    //|             |           |
    //|       *     |           |
    //|             |           |
    // 8------------7-----------6
    //|             |           |
    //|             |           |
    //|             |           |
    // 8-------------7----------6
    void drawMiddle(Graphics g)
    {
      // Draws the board outline in blue inside the centre cell. Each present corner trims a
      // quarter cell from both adjacent sides and is drawn as an arc or a 45 degree line of that
      // size. d5, d7, d1 and d8 are the start points of the bottom, right, top and left lines.
      Pen pen = new Pen(Color.Blue, 2f);// Blue
      pen.DashStyle = DashStyle.Solid;
      int bottomLen = this.elSize;
      int rightLen = this.elSize;
      int topLen = this.elSize;
      int leftLen = this.elSize;
      int d5_x = this.elSize;
      int d5_y = 2 * this.elSize;
      int d7_x = 2 * this.elSize;
      int d7_y = this.elSize;
      int d1_x = this.elSize;
      int d1_y = this.elSize;
      int d8_x = this.elSize;
      int d8_y = this.elSize;
      if ((int)this._cornerType[0] != 0)//Left Bottom
      {
        this.xPos = this.elSize;
        this.yPos = 2 * this.elSize;
        bottomLen = bottomLen - this.elSize_4;
        leftLen = leftLen - this.elSize_4;
        // The bottom-left corner moves only the bottom line's start. The left line loses length at
        // its lower end, so its start stays put.
        d5_x += this.elSize_4;
        if ((int)this._cornerType[0] == 2)
        {
          this.yPos = this.yPos - this.elSize_4;
          g.DrawLine(pen, this.xPos, this.yPos, this.xPos + this.elSize_4, this.yPos + this.elSize_4);
        }
        else
        {
          this.yPos = this.yPos - this.elSize_4;
          this.xPos = this.xPos + this.elSize_4;
          g.DrawArc(pen, new Rectangle(this.xPos - this.elSize_4, this.yPos - this.elSize_4, 2 * this.elSize_4, 2 * this.elSize_4), -180f, -90f);
        }
      }
      //Right Bottom
      if ((int)this._cornerType[1] != 0)
      {
        bottomLen = bottomLen - this.elSize_4;
        rightLen = rightLen - this.elSize_4;
        this.xPos = 2 * this.elSize;
        this.yPos = 2 * this.elSize;
        if ((int)this._cornerType[1] == 2)
        {
          this.yPos = this.yPos - this.elSize_4;
          g.DrawLine(pen, this.xPos, this.yPos, this.xPos - this.elSize_4, this.yPos + this.elSize_4);
        }
        else
        {
          this.yPos = this.yPos - this.elSize_4;
          this.xPos = this.xPos - this.elSize_4;
          g.DrawArc(pen, new Rectangle(this.xPos - this.elSize_4, this.yPos - this.elSize_4, 2 * this.elSize_4, 2 * this.elSize_4), -270f, -90f);
        }
      }
      //Right Top
      if ((int)this._cornerType[2] != 0)
      {
        rightLen = rightLen - this.elSize_4;
        topLen = topLen - this.elSize_4;
        this.xPos = 2 * this.elSize;
        this.yPos = this.elSize;
        // The top-right corner moves the right line's start down; the top line keeps its start and
        // only loses length.
        d7_y = d7_y + this.elSize_4;
        if ((int)this._cornerType[2] == 2)
        {
          this.yPos = this.yPos + this.elSize_4;
          g.DrawLine(pen, this.xPos, this.yPos, this.xPos - this.elSize_4, this.yPos - this.elSize_4);
        }
        else
        {
          this.yPos = this.yPos + this.elSize_4;
          this.xPos = this.xPos - this.elSize_4;
          g.DrawArc(pen, new Rectangle(this.xPos - this.elSize_4, this.yPos - this.elSize_4, 2 * this.elSize_4, 2 * this.elSize_4), -0f, -90f);
        }
      }
      //Left Top
      if ((int)this._cornerType[3] != 0)
      {
        topLen = topLen - this.elSize_4;
        leftLen = leftLen - this.elSize_4;
        this.xPos = this.elSize;
        this.yPos = this.elSize;
        d1_x = d1_x + this.elSize_4;
        d8_y = d8_y + this.elSize_4;
        if ((int)this._cornerType[3] == 2)
        {
          this.xPos = this.xPos + this.elSize_4;
          g.DrawLine(pen, this.xPos, this.yPos, this.xPos - this.elSize_4, this.yPos + this.elSize_4);
        }
        else
        {
          this.yPos = this.yPos + this.elSize_4;
          this.xPos = this.xPos + this.elSize_4;
          g.DrawArc(pen, new Rectangle(this.xPos - this.elSize_4, this.yPos - this.elSize_4, 2 * this.elSize_4, 2 * this.elSize_4), -90f, -90f);
        }
      }
      // Sides are drawn last, because their start points and lengths depend on all four corners.
      g.DrawLine(pen, d5_x, d5_y, d5_x + bottomLen, d5_y);
      g.DrawLine(pen, d7_x, d7_y, d7_x, d7_y + rightLen);
      g.DrawLine(pen, d1_x, d1_y, d1_x + topLen, d1_y);
      g.DrawLine(pen, d8_x, d8_y, d8_x, d8_y + leftLen);
    }

    //0--------1--------2
    //|        |        |
    //|        |        |
    //|        |        |
    //3--------4--------5
    //|        |        |
    //|        |        |
    //|        |        |
    //6--------7--------8
    void drawGrid(Graphics g)
    {
      // Thin lines dividing the preview into the 3x3 cells that mouse clicks are mapped to.
      Pen pen = new Pen(Color.Black, 1f);
      pen.DashStyle = DashStyle.Solid;
      g.DrawLine(pen, 0, this.elSize, 3 * this.elSize, this.elSize);
      g.DrawLine(pen, 0, 2 * this.elSize, 3 * this.elSize, 2 * this.elSize);
      g.DrawLine(pen, this.elSize, 0, this.elSize, 3 * this.elSize);
      g.DrawLine(pen, 2 * this.elSize, 0, 2 * this.elSize, 3 * this.elSize);
    }
    #endregion

    #region BASIC_FUNCTION ............
    /// <summary>
    /// Copies preview flags to the grid rows in list order: bottom, bottom-right, right, top-right,
    /// top, top-left, left, bottom-left, skipping rows for absent corners.
    /// </summary>
    public void refreshListViewRow()
    {
      int index = 0;
      this.lVEdge.Rows[index++].Selected = this._sellectedRows[7];
      if ((int)this._cornerType[1] != 0)
        this.lVEdge.Rows[index++].Selected = this._sellectedRows[8];
      this.lVEdge.Rows[index++].Selected = this._sellectedRows[5];
      if ((int)this._cornerType[2] != 0)
        this.lVEdge.Rows[index++].Selected = this._sellectedRows[2];
      this.lVEdge.Rows[index++].Selected = this._sellectedRows[1];
      if ((int)this._cornerType[3] != 0)
        this.lVEdge.Rows[index++].Selected = this._sellectedRows[0];
      this.lVEdge.Rows[index++].Selected = this._sellectedRows[3];
      if ((int)this._cornerType[0] != 0)
        this.lVEdge.Rows[index++].Selected = this._sellectedRows[6];
    }

    /*
     * <summary>
     * Az összes kiválasztott él anyaga be van töltve a bankfájlból.
     * </summary>
     * <remarks> Nincs lefoglalva a memóriaterület.
     * </remarks>
     */
    private bool isAllMaterialOK(DataGridViewSelectedRowCollection li)
    {
      // Rows without a material count as fine; any material lacking bank data makes the result
      // false.
      for (int i = 0; i < li.Count; i++)
      {
			EdgeRow row = (EdgeRow)li[i].DataBoundItem;
				if (row.Material != null && !((fo.FurObjectMat)row.Material).HaveBankData)
          return false;
      }
      return true;
    }

    private void materialSelection()
    {
		// Turns the material picker off when nothing is selected. Otherwise it shows the common
		// edge type and material of the selection, or a neutral state when they differ.
		DataGridViewSelectedRowCollection selected = this.lVEdge.SelectedRows;
		if (selected == null || selected.Count == 0)
		{
			this.selEdgeMat.Enabled = false;
			return;
		}

		this.selEdgeMat.Enabled = true;

		// Egy élcsoportot jelöltek ki?
		bool flag = true;

		EdgeRow row = (EdgeRow)selected[0].DataBoundItem;
		fo.Edges.IEdge edge = row.Edge; // random edge
		// The selection counts as one edge type only when every row matches the first by compare
		// and by name.
		for (int i = 1; flag && i < selected.Count; i++)
		{
			EdgeRow row2 = (EdgeRow)selected[i].DataBoundItem;				
			flag = this.compare(edge, row2.Edge) && edge.Name.Equals(row2.Edge.Name);
		}

		if (flag)
		{
			// The bank edge is looked up again so the tree can select its node, since a row holds
			// only a copy.
			fo.Edges.IEdge fact = this.getBankEdgeForSet(row.Edge);
			this.selectEdgeSection.SelectedNode = (fo.Edges.TreeNodeEdge)fact.AttachedObj;
		}	
		else
			this.selectEdgeSection.SelectZeroNode();

		flag = true;
		string tMaterialName = row.MaterialFullName;
		// Material type 1 and 2 are passed as the face and back flags, matching the values
		// selEdgeMat_matChangeEvent writes.
		for (int i = 1; flag && i < selected.Count; i++)
		{
			EdgeRow row2 = (EdgeRow)selected[i].DataBoundItem;
			flag = tMaterialName.Equals(row2.MaterialFullName);
		}
		if (flag)
			this.selEdgeMat.setMaterial((fo.FurObjectMat)row.Material, row.MaterialType == 1, row.MaterialType == 2);
		else
			this.selEdgeMat.setMultiMaterial(isAllMaterialOK(selected));
    }

    /// <summary>
    /// Enables the picker for a non-empty selection and then lets materialSelection fill it.
    /// </summary>
    private void selectTreeViewItem()
    {
      this.lVEdge.GetCellCount(DataGridViewElementStates.Selected);
      DataGridViewSelectedRowCollection selectedRows = this.lVEdge.SelectedRows;
      if (selectedRows == null || selectedRows.Count == 0)
      {
        this.selEdgeMat.Enabled = false;
        return;
      }
      this.selEdgeMat.Enabled = true;
      this.materialSelection();
    }

    /// <summary>
    /// Centres the form over this control in screen coordinates. For example, a control at
    /// (100,200) sized 400x300 and a form of 200x100 give a location of (200,300).
    /// </summary>
    private void setModalFormLocation(Form form)
    {
      Point screen = this.PointToScreen(new Point(this.Width / 2, this.Height / 2));
      screen.X = screen.X - form.Width / 2;
      screen.Y = screen.Y - form.Height / 2;
      form.Location = screen;
    }
    #endregion

	#region EVENT
	/// <summary>
	/// Writes the picked material and its type into every selected row through curEdge; Refresh
	/// then redraws the material column.
	/// </summary>
	private void assignMaterials(int matType)
	{
		DataGridViewSelectedRowCollection selected = this.lVEdge.SelectedRows;
		if (selected == null || selected.Count == 0)
			return;

		foreach (DataGridViewRow row in selected)
		{
			this.curEdge[row.Index].Material = this.m_selMaterial;
			this.curEdge[row.Index].MaterialType = matType;
		}

		this.lVEdge.Refresh();
	}

    /// <summary>
    /// Everything is drawn into the cached bitmap and copied to the panel in one DrawImage. Each
    /// side and corner is drawn red when its cell flag is set.
    /// </summary>
    private void panel_pre_paint(object source, PaintEventArgs e)
    {
      Graphics g = Graphics.FromImage(this.bmp);
      this.drawGrid(g);
      this.drawNumber(g);
      this.drawBottom(g, this._sellectedRows[7]);
      this.drawTop(g, this._sellectedRows[1]);
      this.drawLeft(g, this._sellectedRows[3]);
      this.drawRight(g, this._sellectedRows[5]);
      this.drawLBConer(g, this._sellectedRows[6]);
      this.drawRBConer(g, this._sellectedRows[8]);
      this.drawRTConer(g, this._sellectedRows[2]);
      this.drawLTConer(g, this._sellectedRows[0]);
      this.drawMiddle(g);
      e.Graphics.DrawImage(this.bmp, 0, 0);
      g.Dispose();
    }

    /// <summary>
    /// Maps a left click to a cell, clamped to 0..2 so clicks on the last pixels still land in the
    /// grid. For example, with elSize 60 a click at (130,70) gives column 2, row 1 and cell 5, the
    /// right side.
    /// </summary>
    private void panel_pre_mouseDown(object source, MouseEventArgs e)
    {
      if (e.Button != MouseButtons.Left)
        return;

      int x = Math.Min(e.X / elSize, 2);
      int y = Math.Min(e.Y / elSize, 2);
      int index = y * 3 + x;

      if (index == 4)
      {
        // A centre click selects every cell. When the toggled centre already makes all nine cells
        // agree, the value is flipped back and everything is cleared instead. For example, eight
        // cells set with the centre clear ends with all nine cleared.
        bool flag = !this._sellectedRows[4];
        _sellectedRows[4] = flag;
        int i = 0;
        for (; i < this._sellectedRows.Length; i++)
        {
          if (this._sellectedRows[i] != this._sellectedRows[4])
            break;
        }
        if (i == this._sellectedRows.Length)
          flag = !flag;
        i = 0;
        for (; i < this._sellectedRows.Length; i++)
          this._sellectedRows[i] = flag;
      }
      else
      {
        this._sellectedRows[index] = !this._sellectedRows[index];

        #region PROCEDURE OF CORNER EDGES
        // A corner cell without a corner edge has no row of its own, so the click is applied to
        // its two neighbouring sides. The cell itself is still added, but findRow returns -1 for
        // it and it is skipped.
        List<int> li = new List<int>();
        if (index == 0 && this._cornerType[3] == 0)
        {
          li.Add(3);
          li.Add(1);
        }
        else if (index == 2 && this._cornerType[2] == 0)
        {
          li.Add(1);
          li.Add(5);
        }
        else if (index == 6 && this._cornerType[0] == 0)
        {
          li.Add(3);
          li.Add(7);
        }
        else if (index == 8 && this._cornerType[1] == 0)
        {
          li.Add(5);
          li.Add(7);
        }
        if (!li.Contains(index))
          li.Add(index);

        List<EdgeRow> list = new List<EdgeRow>();
        for (int i = 0; i < li.Count; i++)
        {
          int row = findRow(li[i]);
          if (row >= 0)
          {
            DataGridViewRow gridRow = this.lVEdge.Rows[row];
			EdgeRow edgeRow = (EdgeRow)gridRow.DataBoundItem;
			list.AddRange(this.edgesGroup(edgeRow));
          }
        }

        // Every collected row, widened by edgesGroup to its arc-linked neighbours, takes the
        // clicked cell's new flag.
        this.SelectRows(list, this._sellectedRows[index]);
        #endregion
      }

      // Repaints at once through a fresh panel Graphics instead of waiting for a Paint message,
      // then pushes the flags back to the grid.
      this.panel_pre_paint(this.panel_pre, new PaintEventArgs(this.panel_pre.CreateGraphics(), this.panel_pre.ClientRectangle));
      this.restoreSelection();
    }

    /// <summary>
    /// Space or Enter acts like a click on the current cell; OnCellClick reads only CurrentCell, so
    /// the null argument is not used.
    /// </summary>
    private void lVEdge_keyUp(object sender, KeyEventArgs e)
    {
      if (e.KeyData == Keys.Space ||
          e.KeyData == Keys.Return)
        OnCellClick(sender, null);
    }

    /// <summary>
    /// Flips all nine flags, the centre included, then brings the preview, the grid rows and the
    /// material picker in line.
    /// </summary>
    private void butInverse_click(object source, EventArgs e)
    {
      for (int i = 0; i < this._sellectedRows.Length; i++)
        _sellectedRows[i] = !this._sellectedRows[i];

      this.panel_pre_paint(this.panel_pre, new PaintEventArgs(this.panel_pre.CreateGraphics(), this.panel_pre.ClientRectangle));
      this.refreshListViewRow();
      this.selectTreeViewItem();
    }

    /*
     * <summary>
     * Egy ág kiválasztása a fatagból
     * </summary>
     * <param name="source">A bekövetkezés forrása</param>
     * <param name="event">Az esemény paraméterei</param>
     * <remarks> Végigsepri az élsor kijelölt elemeit, beállítja a kiválasztott elemre.
     * </remarks>
     */
    private void tVEdgeType_afterSelect(object source, EventArgs e)
    {
      // Handles only selections coming from selectEdgeSection; group nodes carry no concrete edge
      // and are ignored.
      if (source != selectEdgeSection)
        return;

     fo.Edges.IEdge edgeType = ((EdgeSectionSelectArgs)e).EdgeSelected;
      if (edgeType.GroupEdge)
        return;

      DataGridViewSelectedRowCollection selected = this.lVEdge.SelectedRows;
      if (selected == null || selected.Count == 0)
        return;
      
      // Nothing is changed when the chosen edge does not suit the current thickness; the user is
      // warned instead.
      if (!edgeType.isSuitableForThickness(this._thickness))
      {
        MessageBox.Show(this.ParentForm, foStrings.IDS_EDGE_ERROR2, this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      
      foreach (DataGridViewRow row in selected)
      {
		EdgeRow boardEdge = (EdgeRow)row.DataBoundItem;
		EdgeRow newEdge = this.curEdge[row.Index];
		// Each row gets its own copy of the chosen edge, so later edits to one row do not reach
		// the others or the bank.
		newEdge.Edge = edgeType.getCopy();

        // az anyag és változatlan
		newEdge.Material = boardEdge.Material;
		newEdge.MaterialType = boardEdge.MaterialType;

        this.curEdge[row.Index] = newEdge;
      }

      lVEdge.Refresh();

      this.OnEdgeGeomChangeEvent(EventArgs.Empty);
    }

    private void selEdgeMat_matChangeEvent(object source, EventArgs e)
    {
      // matType is 1 for the face material, 2 for the back material and 0 for any other pick.
      this.m_selMaterial = this.selEdgeMat.getMaterial();

	  int matType = 0;
	  if (this.selEdgeMat.FaceSelected)
		  matType = 1;
	  else if (this.selEdgeMat.BackSelected)
		  matType = 2;

	  this.assignMaterials(matType);
    }
	#endregion

	#region RUNTIME DATA AND VIEW [PRIVATE]
	/// <summary>
	/// Visszaadja a megadott oldal (1,2,3,4) sorában, vagy üres értéket, ha nem area.
	/// </summary>
	/// <param name="side"></param>
	/// <returns></returns>
	private EdgeRow EdgeSide(string side)
	{
		// Returns the first row whose Side equals side, or null when there is none, for example
		// the name of an absent corner.
		for (int i = 0; i < this.curEdge.Count; i++)
		{
			EdgeRow row = this.curEdge[i];
			if (row.Side == side)
				return row;
		}
		return null;
	}

	/// <summary>
	/// Visszaadja a megadott oldal indexét a sarkok nevei között, vagy -1-et, ha nincs ilyen.
	/// </summary>
	/// <param name="side"></param>
	/// <returns></returns>
	private int CornerIndex(string side)
	{
		// Position of side in cornerName, or -1 for an unknown name.
		for (int i = 0; i < this.cornerName.Length; i++)
		{
			if (this.cornerName[i] == side)
				return i;
		}
		return -1;
	}

	/// <summary>
	/// Visszaadja, hogy az index-dik sarokra fel van-e véve él.
	/// </summary>
	/// <param name="index"></param>
	/// <returns>0: nincs él. 1: íves él. -1: ferde él.</returns>
	private int isRoundCorn(int index)
	{
		// Even indexes in cornerName are sides and give 0. An odd index is a corner and gives 1
		// for an arc and -1 otherwise, absent corners included. The mapping is 1 to
		// _cornerType[1], 3 to [2], 5 to [3] and 7 to [0].
		switch (index)
		{
			case 0:
			case 2:
			case 4:
			case 6:
				return 0;
		}

		if (index == 1)
			return this._cornerType[1] == 1 ? 1 : -1;
		if (index == 3)
			return this._cornerType[2] == 1 ? 1 : -1;
		if (index == 5)
			return this._cornerType[3] == 1 ? 1 : -1;
		if (index == 7)
			return this._cornerType[0] == 1 ? 1 : -1;

		return 0;
	}

	/// <summary>
	/// Bejárja az élsort egy irányban és hozzáadja a csoporthoz a szomszédos part íves éleit.
	/// </summary>
	/// <param name="side"></param>
	/// <param name="group">Az élsor bejárása során ezt bővíti.</param>
	/// <param name="down">Lefelé, vagy felfelé járjon a tábla.</param>
	void TryAddEdgeRow(string side, List<EdgeRow> group, bool down)
	{
		// Stops at once when the start is unknown or is a corner that is not an arc, because such
		// a corner links to nothing.
		int index = CornerIndex(side);
		if (index < 0 || isRoundCorn(index) < 0)
			return;

		// Steps round the ring of names, wrapping at either end, and stops at the first non-arc or
		// absent corner, at a missing row, or at a row already in the group. The last stop ends a
		// full loop when every corner is an arc.
		while (true)
		{
			if (down)
			{
				// az órajárásával ellentétes
				index++;
				if (index == this.cornerName.Length)
					index = 0;
			}
			else
			{
				index--;
				if (index < 0)
					index = this.cornerName.Length - 1;
			}

			if (isRoundCorn(index) < 0)
				return;

			string nextSide = this.cornerName[index];
			EdgeRow nexRow = this.EdgeSide(nextSide);
			if (nexRow == null || group.Contains(nexRow))
				return;

			if (this.isRoundCorn(index) >= 0)
				group.Add(nexRow);
		}
	}

	/// <summary>
	/// Returns the row alone when it is a chamfered corner. Otherwise it grows the group both ways.
	/// For example, with corners {0,1,0,0}, starting at "1-2" gives "1-2", "2" and "2-3": the walk
	/// stops at "3" going forward and at "1" going back.
	/// </summary>
	List<EdgeRow> edgesGroup(EdgeRow row)
	{
		List<EdgeRow> group = new List<EdgeRow>();
		group.Add(row);

		int index = this.CornerIndex(row.Side);
		int iCorn = this.isRoundCorn(index);
		if (iCorn < 0)
			return group;

		this.TryAddEdgeRow(row.Side, group, true);
		this.TryAddEdgeRow(row.Side, group, false);

		return group;
	}

	/// <summary>
	/// Index of the row by Equals in curEdge, or -1.
	/// </summary>
	int EdgeIndex(EdgeRow row)
	{
		for (int i = 0; i < this.curEdge.Count; i++)
		{
			EdgeRow row2 = this.curEdge[i];
			if (row2.Equals(row))
				return i;
		}
		return -1;
	}

	/// <summary>
	/// Turns a preview cell index into its grid row, counting only the rows that exist. For
	/// example, corners {0,1,0,0} give 7 to 0, 8 to 1, 5 to 2, 1 to 3 and 3 to 4, while 0, 2, 4 and
	/// 6 give -1.
	/// </summary>
	private int findRow(int inSelectedRows)
    {
      int row = 0;
      if (inSelectedRows == 7)
        return row;
      ++row;
      if ((int)this._cornerType[1] != 0)
      {
        if (inSelectedRows == 8)
          return row;
        ++row;
      }
      if (inSelectedRows == 5)
        return row;
      ++row;
      if ((int)this._cornerType[2] != 0)
      {
        if (inSelectedRows == 2)
          return row;
        ++row;
      }
      if (inSelectedRows == 1)
        return row;
      ++row;
      if ((int)this._cornerType[3] != 0)
      {
        if (inSelectedRows == 0)
          return row;
        ++row;
      }
      if (inSelectedRows == 3)
        return row;
      ++row;
      return (int)this._cornerType[0] != 0 && inSelectedRows == 6 ? row : -1;
    }

    /// <summary>
    /// Inverse of findRow: walks the rows in the same order and sets the flag of the cell whose row
    /// matches gridRow.
    /// </summary>
    private void storeSelection(DataGridViewRow gridRow, bool select)
    {
      int row = 0;
      if (this.lVEdge.Rows[row++].Index == gridRow.Index)
        this._sellectedRows[7] = select;
      if ((int)this._cornerType[1] != 0)
      {
        if (this.lVEdge.Rows[row++].Index == gridRow.Index)
          this._sellectedRows[8] = select;
      }
      if (this.lVEdge.Rows[row++].Index == gridRow.Index)
        this._sellectedRows[5] = select;
      if ((int)this._cornerType[2] != 0)
      {
        if (this.lVEdge.Rows[row++].Index == gridRow.Index)
          this._sellectedRows[2] = select;
      }
      if (this.lVEdge.Rows[row++].Index == gridRow.Index)
        this._sellectedRows[1] = select;
      if ((int)this._cornerType[3] != 0)
      {
        if (this.lVEdge.Rows[row++].Index == gridRow.Index)
          this._sellectedRows[0] = select;
      }
      if (this.lVEdge.Rows[row++].Index == gridRow.Index)
        this._sellectedRows[3] = select;
      if ((int)this._cornerType[0] == 0)
        return;
      if (this.lVEdge.Rows[row++].Index == gridRow.Index)
        _sellectedRows[6] = select;
    }

    /// <summary>
    /// Reads the cell flag for the grid row at index, using the same walk; an index with no row
    /// gives false.
    /// </summary>
    private bool getSelection(int index)
    {
      int row = 0;
      if (this.lVEdge.Rows[row++].Index == index)
        return this._sellectedRows[7];
      if ((int)this._cornerType[1] != 0)
      {
        if (this.lVEdge.Rows[row++].Index == index)
          return this._sellectedRows[8];
      }
      if (this.lVEdge.Rows[row++].Index == index)
        return this._sellectedRows[5];
      if ((int)this._cornerType[2] != 0)
      {
        if (this.lVEdge.Rows[row++].Index == index)
          return this._sellectedRows[2];
      }
      if (this.lVEdge.Rows[row++].Index == index)
        return this._sellectedRows[1];
      if ((int)this._cornerType[3] != 0)
      {
        if (this.lVEdge.Rows[row++].Index == index)
          return this._sellectedRows[0];
      }
      if (this.lVEdge.Rows[row++].Index == index)
        return this._sellectedRows[3];
      if ((int)this._cornerType[0] != 0 && this.lVEdge.Rows[row++].Index == index)
        return this._sellectedRows[6];
      return false;
    }

    /// <summary>
    /// Sets one row's selection, asks the grid to repaint it, and advances pos to the next row.
    /// </summary>
    private void selectRow(ref int pos, bool select)
    {
      DataGridViewRow gridRow = this.lVEdge.Rows[pos];
      gridRow.Selected = select;
      this.lVEdge.InvalidateRow(gridRow.Index);
      ++pos;
    }

    /// <summary>
    /// Pushes every flag onto its row in list order and then refreshes the picker. The walk takes
    /// exactly as many rows as edgeCount counts, so the grid must hold one row per edge.
    /// </summary>
    private void restoreSelection()
    {
      int pos = 0;
      this.selectRow(ref pos, _sellectedRows[7]);
      if ((int)this._cornerType[1] != 0)
        this.selectRow(ref pos, _sellectedRows[8]);
      this.selectRow(ref pos, _sellectedRows[5]);
      if ((int)this._cornerType[2] != 0)
        this.selectRow(ref pos, _sellectedRows[2]);
      this.selectRow(ref pos, _sellectedRows[1]);
      if ((int)this._cornerType[3] != 0)
        this.selectRow(ref pos, _sellectedRows[0]);
      this.selectRow(ref pos, _sellectedRows[3]);
      if ((int)this._cornerType[0] != 0)
        this.selectRow(ref pos, _sellectedRows[6]);
      this.materialSelection();
    }

    /// <summary>
    /// The picker is enabled when any of the nine flags is set, the centre included.
    /// </summary>
    private void setEnableMaterials()
    {
      bool flag = false;
      for (int i = 0; i < this._sellectedRows.Length; i++)
      {
        if (this._sellectedRows[i])
        {
          flag = true;
          break;
        }
      }
      this.selEdgeMat.Enabled = flag;
    }

    /// <summary>
    /// Rows are matched to list entries by reference. Matched rows take select and their cell flags
    /// are stored; the repaint and restoreSelection then reapply the flags to every row.
    /// </summary>
    private void SelectRows(List<EdgeRow> list, bool select)
    {
      for (int i = 0; i < this.lVEdge.Rows.Count; i++)
      {
        DataGridViewRow row = this.lVEdge.Rows[i];
        for (int j = 0; j < list.Count; j++)
        {
          EdgeRow edgeRow = list[j];
			EdgeRow cellRow = (EdgeRow)row.DataBoundItem;
			if (edgeRow == cellRow)
			{
				row.Selected = select;
				storeSelection(row, select);
			}
        }
      }

      panel_pre_paint(panel_pre, new PaintEventArgs(this.panel_pre.CreateGraphics(), this.panel_pre.ClientRectangle));
      restoreSelection();

      setEnableMaterials();
    }

	/// <summary>
	/// Writes each row's RotatedImage straight into its Rotate cell so the icon reflects the
	/// Rotated value.
	/// </summary>
	void OnCheckRows()
	{
		for (int i = 0; i < this.lVEdge.Rows.Count; i++)
		{
			DataGridViewRow row = this.lVEdge.Rows[i];
			EdgeRow r = (EdgeRow)row.DataBoundItem;

			row.Cells[this.Rotate.Index].Value = r.RotatedImage;
		}
	}

	private void OnCellClick(object sender, DataGridViewCellEventArgs e)
	{
		DataGridViewRow currentRow = this.lVEdge.CurrentCell.OwningRow;
		// The new state is the opposite of the stored flag, so clicking a row toggles the whole
		// group it belongs to.
		bool select = !this.getSelection(currentRow.Index);
		EdgeRow currentEdge = (EdgeRow)currentRow.DataBoundItem;

		List<EdgeRow> selRows = this.edgesGroup(currentEdge);

		// A click on the Rotate image column flips rotation for the whole arc-linked group, using
		// the clicked row's flipped value. It always selects the group rather than toggling it.
		DataGridViewImageCell imgCell = this.lVEdge.CurrentCell as DataGridViewImageCell;
		if (imgCell != null)
		{
			bool newRotated = !currentEdge.Rotated;
			for (int i = 0; i < selRows.Count; i++)
			{
				EdgeRow row = selRows[i];
				row.Rotated = newRotated;
			}
			this.curEdge.ResetBindings();
			select = true;
		}

		SelectRows(selRows, select);

		OnCheckRows();
	}
	#endregion

    #region [PROPERTIES]

    /// <summary>
    /// Passes through the edit form held by selectEdgeSection.
    /// </summary>
    public fo.Edges.EditGrooveForm EditContForm
    {
      get
      {
        return this.selectEdgeSection.EditContForm;
      }
    }
    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(SmpBoardEdgeCtrl));
      this.label1 = new System.Windows.Forms.Label();
      this.imageList = new System.Windows.Forms.ImageList(this.components);
      this.panel_pre = new System.Windows.Forms.Panel();
      this.butInverse = new System.Windows.Forms.Button();
      this.lVEdge = new System.Windows.Forms.DataGridView();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.selEdgeMat = new fo.ui.SelectMatCtrl();
      this.selectEdgeSection = new CyteRel.Plugins.Furniture.Boards.SelectEdgeSection();
      this.Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Material = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Rotate = new System.Windows.Forms.DataGridViewImageColumn();
      ((System.ComponentModel.ISupportInitialize)(this.lVEdge)).BeginInit();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AccessibleDescription = null;
      this.label1.AccessibleName = null;
      resources.ApplyResources(this.label1, "label1");
      this.label1.Font = null;
      this.label1.Name = "label1";
      this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
      // 
      // imageList
      // 
      this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
      this.imageList.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList.Images.SetKeyName(0, "");
      // 
      // panel_pre
      // 
      this.panel_pre.AccessibleDescription = null;
      this.panel_pre.AccessibleName = null;
      resources.ApplyResources(this.panel_pre, "panel_pre");
      this.panel_pre.BackgroundImage = null;
      this.panel_pre.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel_pre.Font = null;
      this.panel_pre.Name = "panel_pre";
      this.toolTip.SetToolTip(this.panel_pre, resources.GetString("panel_pre.ToolTip"));
      this.panel_pre.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_pre_paint);
      this.panel_pre.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_pre_mouseDown);
      // 
      // butInverse
      // 
      this.butInverse.AccessibleDescription = null;
      this.butInverse.AccessibleName = null;
      resources.ApplyResources(this.butInverse, "butInverse");
      this.butInverse.BackgroundImage = null;
      this.butInverse.Font = null;
      this.butInverse.Name = "butInverse";
      this.toolTip.SetToolTip(this.butInverse, resources.GetString("butInverse.ToolTip"));
      this.butInverse.Click += new System.EventHandler(this.butInverse_click);
      // 
      // lVEdge
      // 
      this.lVEdge.AccessibleDescription = null;
      this.lVEdge.AccessibleName = null;
      this.lVEdge.AllowUserToAddRows = false;
      this.lVEdge.AllowUserToDeleteRows = false;
      this.lVEdge.AllowUserToResizeRows = false;
      resources.ApplyResources(this.lVEdge, "lVEdge");
      this.lVEdge.BackgroundImage = null;
	  this.lVEdge.Columns.AddRange(new DataGridViewColumn[] {
            this.Number,
            this.Type,
			this.Material,
            this.Rotate});
      this.lVEdge.Font = null;
      this.lVEdge.Name = "lVEdge";
      this.lVEdge.RowHeadersVisible = false;
      this.lVEdge.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
      this.lVEdge.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.toolTip.SetToolTip(this.lVEdge, resources.GetString("lVEdge.ToolTip"));
      this.lVEdge.CellClick += new DataGridViewCellEventHandler(this.OnCellClick);
      this.lVEdge.KeyUp += new KeyEventHandler(this.lVEdge_keyUp);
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
      this.selEdgeMat.ShowSelectTexture = true;
      this.selEdgeMat.ShowThickness = true;
      this.selEdgeMat.TextureAngle = 0;
      this.toolTip.SetToolTip(this.selEdgeMat, resources.GetString("selEdgeMat.ToolTip"));
      this.selEdgeMat.MatBeforeChangeEvent += new fo.ui.MatBeforeChangeEventHandler(this.selEdgeMat_matBeforeChangeEvent);
      this.selEdgeMat.MatChangeEvent += new System.EventHandler(this.selEdgeMat_matChangeEvent);
      // 
      // selectEdgeSection
      // 
      this.selectEdgeSection.AccessibleDescription = null;
      this.selectEdgeSection.AccessibleName = null;
      resources.ApplyResources(this.selectEdgeSection, "selectEdgeSection");
      this.selectEdgeSection.BackgroundImage = null;
      this.selectEdgeSection.EdgesTree = null;
      this.selectEdgeSection.EditEnabled = true;
      this.selectEdgeSection.MinimumSize = new System.Drawing.Size(380, 192);
      this.selectEdgeSection.Name = "selectEdgeSection";
      this.selectEdgeSection.SelectedNode = null;
      this.toolTip.SetToolTip(this.selectEdgeSection, resources.GetString("selectEdgeSection.ToolTip"));
      this.selectEdgeSection.EdgeSectionSelectEvent += new System.EventHandler(this.tVEdgeType_afterSelect);
      // 
      // Number
      // 
      this.Number.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
      this.Number.Frozen = true;
      resources.ApplyResources(this.Number, "Number");
      this.Number.Name = "Number";
      this.Number.ReadOnly = true;
      this.Number.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      // 
      // Type
      // 
      resources.ApplyResources(this.Type, "Type");
      this.Type.Name = "Type";
      // 
      // Material
      // 
      this.Material.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      resources.ApplyResources(this.Material, "Material");
      this.Material.Name = "Material";
      // 
      // Rotate
      // 
      this.Rotate.FillWeight = 20F;
      resources.ApplyResources(this.Rotate, "Rotate");
      this.Rotate.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources._checked;
      this.Rotate.Name = "Rotate";
      this.Rotate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.Rotate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      // 
      // $this
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.Controls.Add(this.selEdgeMat);
      this.Controls.Add(this.lVEdge);
      this.Controls.Add(this.butInverse);
      this.Controls.Add(this.panel_pre);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.selectEdgeSection);
      this.Name = "SmpBoardEdgeCtrl";
      this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
      ((System.ComponentModel.ISupportInitialize)(this.lVEdge)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    #region NON_OBFUSCATABLE
    /// <summary>
    /// Holds the tooltip and image list, so Dispose releases them together.
    /// </summary>
    [Obfuscation(Exclude = true)]
    private System.ComponentModel.IContainer components;
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Label label1;
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Panel panel_pre;
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Button butInverse;
    /// <summary>
    /// Material picker; it stays disabled while no row or cell is selected.
    /// </summary>
    [Obfuscation(Exclude = true)]
    internal fo.ui.SelectMatCtrl selEdgeMat;
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.ImageList imageList;
    /// <summary>
    /// Tree of bank edge types, filled by readEdgeData; its selection event applies a type to the
    /// selected rows.
    /// </summary>
    [Obfuscation(Exclude = true)]
    internal SelectEdgeSection selectEdgeSection;
    /// <summary>
    /// Edge grid, full-row select, one row per edge bound to curEdge.
    /// </summary>
    [Obfuscation(Exclude = true)]
    internal DataGridView lVEdge;
    #endregion
  }
}

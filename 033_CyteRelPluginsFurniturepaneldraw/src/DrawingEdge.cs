/*
 * Each instance is one node of a singly linked chain of edge markings drawn on a panel drawing,
 * built from a straight sawcut, a form milling, or an edge with its contour path. `draw` sets the
 * line style, then walks the chain twice: once drawing every node's path and once, if asked,
 * placing a callout labelled with the node's letter. In a non-main view, paths and callout points
 * are mirrored about x = sizeX/2, while the stored path is left untouched. Setting `Index` pushes
 * the letter to every later node, and `getDesignation` builds the matching text label for a
 * legend.
 */
using System;
using System.Collections.Generic;
using drarebex.geom;
using drarebex.util;
using fo;
using CyteRel.bCAD4;
using ContBase;

namespace CyteRel.Plugins.Furniture.paneldrawing {
	public class DrawingEdge {
	private int m_type;
    /// <summary>
    /// Letter shown in the callout and at the start of the designation; nodes start at 'A'.
    /// </summary>
    private char m_idx = 'A';
	/// <summary>
	/// Next node in the chain; null marks the tail.
	/// </summary>
	private DrawingEdge m_next;
	/// <summary>
	/// Contour drawn for this node; when null, this node draws no path.
	/// </summary>
	private ContPath m_path;
	private Edge m_edge;
	private fo.FormMilling m_fm;
  private fo.StraightSawcut m_ss;
	private fo.Edges.IEdge m_edgeObj;
	/// <summary>
	/// Anchor point and direction for the callout; both must be set for a callout to be drawn.
	/// </summary>
	private double[] m_base;
	private double[] m_dir;
  /// <summary>
  /// Point and direction are copied, so the caller may reuse its arrays; with no path, this node
  /// contributes only a callout.
  /// </summary>
  public DrawingEdge(fo.StraightSawcut ss,double[] basePoint, double[] dir) {
    m_base = Vectmatr.arrayCopy(basePoint);
    m_dir = Vectmatr.arrayCopy(dir);
    m_ss = ss;
    m_edgeObj = m_ss.GeomForm;
  }
	public DrawingEdge(fo.FormMilling fm,double [] basePoint, double [] dir) {
		m_base = Vectmatr.arrayCopy(basePoint);
		m_dir = Vectmatr.arrayCopy(dir);
		m_fm = fm;
		m_edgeObj = m_fm.Edge;
	}
	/// <summary>
	/// A null path also clears the base point and direction, so such a node draws neither a path
	/// nor a callout.
	/// </summary>
	public DrawingEdge(Edge edge, fo.Edges.IEdge edgeObj, ContPath path,double [] basePoint, double [] dir) {
		if (path == null) {
			m_path = null;
			m_base = null;
			m_dir = null;
		}
		else {
			m_path = new ContPath(path);
			m_base = Vectmatr.arrayCopy(basePoint);
			m_dir = Vectmatr.arrayCopy(dir);
		}
		if(edge != null) {
			m_edge = new Edge(edge);
		}
		else {
			m_edge = null;
		}
		m_edgeObj = edgeObj;
	}
	public virtual fo.Edges.IEdge EdgeObject {
		get { return m_edgeObj; }
	}
	public virtual int Type{
		set {m_type = value;}
		get {return m_type;}
	}

  /// <summary>
  /// Returns the milling's board side first, then the sawcut's, and -1 for nodes built from an
  /// Edge.
  /// </summary>
  public virtual int getPlanePosition() {
    if (m_fm != null) return m_fm.BoardSide;
    if (m_ss != null) return m_ss.BoardSide;
    return -1;
  }
  public char Index {
    // The setter recurses down the chain, so this node and all later nodes share one letter;
    // earlier nodes keep theirs.
    set {m_idx = value; if(m_next != null) m_next.Index = m_idx;}
    get {return m_idx;}
  }
	public virtual DrawingEdge Next {
		set {m_next = value;}
		get {return m_next;}
	}
	/// <summary>
	/// The given node is linked after the current tail, together with any nodes already following
	/// it.
	/// </summary>
	public virtual void setLast(DrawingEdge last){
		DrawingEdge cur = getLast();
		cur.m_next = last;
	}
	/// <summary>
	/// The walk follows m_next until null, so the chain must not loop back on itself.
	/// </summary>
	public virtual DrawingEdge getLast() {
		DrawingEdge ret = this;
		while(ret.m_next != null) {
			ret = ret.m_next;
		}
		return ret;
	}
	/// <summary>
	/// Mirrors the stored path in place; recursion stops at the first node whose path is null.
	/// </summary>
	protected internal virtual void mirrorX(double sizeX) {
		if(m_path == null) {
			return;
		}
		m_path.mirrorX(new double [] {sizeX/2, 0, 0});
		
		if(m_next != null) {
			m_next.mirrorX(sizeX);
		}
	}
  /// <summary>
  /// Non-main views get a mirrored copy, so the stored path stays in main-view orientation.
  /// </summary>
  private ContPath getDrawPath(double sizeX, bool mainView) {
    if (mainView) return m_path;
    //mirror copy
    ContPath cMirror = new ContPath(m_path);
    cMirror.mirrorX(new double[] { sizeX / 2, 0, 0 });
    return cMirror;
  }
	private void createPathDrawing(bCADEditor ctxt,double [] bp,double sizeX,bool mainView,List<int> ms){
		if(m_path == null)
			return;
    ContPath cDraw = getDrawPath(sizeX, mainView);
		List<int> loc = cDraw.draw(bp);
    // Several entities from one path are grouped under a single id; a single entity id is added as
    // is.
    if (loc.Count > 1) ms.Add(bCAD.makeGroup(loc));
    else ms.AddRange(loc);
		if(m_next != null) {
			m_next.createPathDrawing(ctxt,bp,sizeX,mainView,ms);
		}
	}
	/// <summary>
	/// The arrow settings are changed temporarily and restored afterwards. The leader end is base
	/// minus dir times 1.5001 (dimArr is 1). For example, base (100,0,0) with dir (0,1,0) gives
	/// (100,-1.5001,0), which is then mirrored if needed and shifted by bp.
	/// </summary>
	private void createSignDrawing(bCADEditor ctxt,double [] bp,double sizeX,bool mainView,dim.DimensionDraw dim,List<int> ms){
    if (m_base != null && m_dir != null) {
      dim.DimensionParam p = dim._DimensionParam;
      int a0 = p.arrow;
      double d0 = p.dimArr;
      p.arrow = 2;
      p.dimArr = 1;

      double[] e = Vectmatr.arrayCopy(m_base);
      double[] d = new double[] { 0, 0, 0 };
      Vectmatr.vectMulconst(d, m_dir, p.dimArr * 1.5001);
      Vectmatr.Vsub(d, e, d);
      if (!mainView) {
        BoardUtil.mirrorAxis(e, 0, sizeX / 2, false);
        BoardUtil.mirrorAxis(d, 0, sizeX / 2, false);
      }
      Vectmatr.Vsum(e, e, bp);
      Vectmatr.Vsum(d, d, bp);
      dim._DimensionParam.mainDim = "" + m_idx;
      int outLen = dim.newFurCallout(e, d);
      ms.Add(outLen);
      p.arrow = a0;
      p.dimArr = d0;
    }
		if(m_next != null) {
			m_next.createSignDrawing(ctxt,bp,sizeX,mainView,dim,ms);
		}
	}
  /// <summary>
  /// Edges carrying a material are always signed; otherwise only EdgeSimple objects are unsigned.
  /// </summary>
  public bool isSignedEdge() {
    if (m_edge != null && m_edge._material != null) return true;
    if (m_edgeObj is fo.Edges.EdgeSimple) return false;
    return true;
  }

  /// <summary>
  /// Builds the label as letter plus ")", then the object name, a rotation mark, a material or
  /// board-side note, and "t = …" when the thickness exceeds 0.001. The label is based on the edge
  /// first, then the milling, then the sawcut.
  /// </summary>
  public virtual string getDesignation() {
    double thick = 0;
    string edgeObjName = "" + m_idx + ")";
    if (!(m_edgeObj is fo.Edges.EdgeSimple)) edgeObjName += " "+m_edgeObj.Name + ".";
    if (m_edgeObj.Rotated) edgeObjName += " " + PanelDrawing.PanelDrawing.ID_EDGE_ROTATE + ".";

    if (m_edge != null) {
			if(m_edge._material != null) {
        Material m = m_edge._material;
        edgeObjName += " " + FurUtil.getFullName(m.m_name, ((FurObjectMat)m).m_path, PanelDrConst.ADD_MATERIAL_PATH,"") + ".";
				thick = m_edge._material.m_thickness;
			}
    else if (m_edge.material_type == 1) edgeObjName += " " + PanelDrawing.PanelDrawing.ID_EDGE_MAT_FACE + ".";
    else if (m_edge.material_type == 2) edgeObjName += " " + PanelDrawing.PanelDrawing.ID_EDGE_MAT_BACK+".";
		}
		else if(m_fm != null) { 
      // Material types 1 and 2 give only a plane note with no thickness; type 0 takes its name and
      // thickness from the milling's material.
      if (m_fm.MaterialType == 2 || m_fm.MaterialType == 1) {
          edgeObjName += " " + PanelDrawing.PanelDrawing.ID_FM_MAT_PLANE;
      }
      else if (m_fm.MaterialType == 0) {
        Material m = m_fm.getMaterial();
        edgeObjName += " " + FurUtil.getFullName(m.m_name, ((FurObjectMat)m).m_path, PanelDrConst.ADD_MATERIAL_PATH, "") + ".";
				thick = m.m_thickness;
			}
		}
    else if (m_ss != null) {
      string face = PanelDrawing.PanelDrawingSettings.Default.FaceSideName;
      // An empty setting falls back to the built-in side names.
      face = string.IsNullOrEmpty(face) ? PanelDrawing.PanelDrawing.ID_DRAW_FACE_FULL : face;
      string back = PanelDrawing.PanelDrawingSettings.Default.BackSideName;
      back = string.IsNullOrEmpty(back) ? PanelDrawing.PanelDrawing.ID_DRAW_BACK_FULL : back;
      // BoardSide 1 is labelled as the face side; any other value is labelled as the back side.
      if (m_ss.BoardSide == 1) {
        edgeObjName += " ("+face+")";
      }
      else {
        edgeObjName += " (" + back + ")";
      }
    }
		if(Math.Abs(thick) > 0.001) {
      edgeObjName += " t = " + Round.round(thick, dim.DimensionConst.DimensionPrec, Round.delimeter(),true) + PanelDrawing.PanelDrawing.ID_MM_TABLE;
		}
		return edgeObjName;
	}
	/// <summary>
	/// The line pattern, scale and colour are set before drawing, so every path entity uses them.
	/// Returns the ids of the path entities or groups, followed by any callout ids.
	/// </summary>
	public virtual List<int> draw(bCADEditor ctxt,double [] bp,double sizeX,bool mainView,bool createSign,dim.DimensionDraw dim) {
    bCAD.setLinePattern(PanelDrConst.CENTER);
    bCAD.setLineScale(PanelDrConst.CENTER_SCALE);
    bCAD.setColor(PanelDrConst.EDGE_DRAW_COLOR);

    List<int> ms = new List<int>();
		createPathDrawing(ctxt,bp,sizeX,mainView,ms);
		if(createSign) createSignDrawing(ctxt,bp,sizeX,mainView,dim,ms);
		return ms;
	}
	
	/// <summary>
	/// Equality is decided by the first source kind that both nodes share, checked in order: edge,
	/// milling, sawcut. Nodes with no common kind are unequal.
	/// </summary>
	public override bool Equals(object obj) {
		if(obj is DrawingEdge) {
			DrawingEdge de = (DrawingEdge)obj;
			if(m_edge != null && de.m_edge != null) {
				return m_edge.Equals(de.m_edge);
			}
			if(m_fm != null && de.m_fm != null) {
				return m_fm.Equals(de.m_fm);
			}
      if (m_ss != null && de.m_ss != null) {
        return m_ss.Equals(de.m_ss);
      }
			return false;
		}
		return false;
	}
	
	public override int GetHashCode() {
		return base.GetHashCode();
	}
	}
}

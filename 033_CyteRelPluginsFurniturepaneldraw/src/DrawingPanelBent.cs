/*
 * Produces the 2D drawings of a bent furniture board: the flat sweep (unrolled) outline with part
 * letters and edges, a top view of the bend with its straight extensions, the dimensions for both,
 * and caption and text-table lines. Sizes come from the board once, in init, and are kept in the
 * sweep fields and the inherited size and blank fields. Every drawing method adds the entity IDs
 * it creates to a list and returns it. The top-view code walks left extension, arc, then right
 * extension, and each step moves a shared start point to its own end so the next piece joins on.
 * The same vertex helpers run at scale 1 to find the view's bounding box, which is then used to
 * offset the real drawing.
 */
namespace CyteRel.Plugins.Furniture.paneldrawing {
	using System;
	using CyteRel.bCAD4;  
	using System.Collections.Generic;
	using drarebex.geom;
	using drarebex.util;
	using FurUtil = fo.FurUtil;
	using drarebex.format;

    public class DrawingPanelBent: DrawingPanel {

        /// <summary>
        /// Unrolled length and height of the board; both are set in initBoardSize and are the base
        /// of every sweep-view size.
        /// </summary>
        private double m_sweepA = 0; 
        private double m_sweepB = 0;

    /// <summary>
    /// Factory that returns null for a null board or any board that is not a BentBoard, so callers
    /// can offer boards of any type.
    /// </summary>
    public static DrawingPanel create(int parent, fo.BoardObject board) {
        if (!isGoodBoardType(board)) {
            return null;
        }
        return new DrawingPanelBent(parent, board);
    }


	/// <summary>
	/// Records the board's own object ID in the ID list and clears the edge list before init, so a
	/// new panel starts with no edges.
	/// </summary>
	protected internal DrawingPanelBent(int parent, fo.BoardObject board) {
		m_parentID = parent;
		_board = board;
		m_objIDList.Add(_board.ObjID);

		m_drEdge.Clear();
		init();
	}


	private static bool isGoodBoardType(fo.BoardObject board) {
		if (board == null) {
			return false;
		}
		if (board is fo.BentBoard) {
			return true;
		}
		return false;
	}


	protected internal override void init() {
		initBoardSize();
	}

	
	/// <summary>
	/// Worked example: sweep length 1000, RealSizeA 1010 and unedged bound 1006 give m_blankA =
	/// 1000 - (1010 - 1006) = 996, so the blank is the sweep less what the edges add to the real
	/// size. The drawn size is the sweep, not the blank.
	/// </summary>
	private void initBoardSize() {
		m_thickness = _board.Thickness;
		fo.BentBoard bb = (fo.BentBoard)_board;

		m_sweepA = bb.getSweepNoDeltaLen();
		m_sweepB = bb.SizeB;
	
		double[] bBound = _board.getBoardBoundWithoutEdge();
		
		m_blankA = m_sweepA - (bb.RealSizeA - bBound[0]);
		m_blankB = bBound[1];
    
		m_sizeA = m_sweepA;
		m_sizeB = m_sweepB;
	}


	/// <summary>
	/// Orders panels by height first and width only on equal heights; for example 500x700 is higher
	/// than 800x600. Equal sizes on both axes give false here and in isLowerThen.
	/// </summary>
	public override bool isHigherThen(DrawingPanel dp) {
		if (SizeB > dp.SizeB) {
			return true;
		} else if (SizeB == dp.SizeB) {
			if (SizeA > dp.SizeA) {
				return true;
			} else {
				return false;
			}
		} else {
			return false;
		}
	}


	public override bool isLowerThen(DrawingPanel dp) {
		if (SizeB < dp.SizeB) {
			return true;
		} else if (SizeB == dp.SizeB) {
			if (SizeA < dp.SizeA) {
				return true;
			} else {
				return false;
			}						
		} else {
			return false;
		}
	}


	/// <summary>
	/// These overrides have empty bodies, so for a bent panel calls to them change no state.
	/// </summary>
	public override void prepareForDrawings(int dir) {
	}


	public override void prepareForDrawings(int dir, FormatData fd) {
	}


	public override void setHoleGroup(HoleGroup[] holeGr, bool oneHoleElem) {
	}


	/// <summary>
	/// A bent panel reports no chamfered corners: NoChamferCorner is always true and ChamferCorner
	/// always false for any corner.
	/// </summary>
	public override bool NoChamferCorner() {
		return true;
	}


	public override bool ChamferCorner(int corner, bool mainView) {
		return false;
	}


	/// <summary>
	/// mainView is ignored; the answer depends only on whether an edge of that type is in the edge
	/// list, and a null or empty list gives false.
	/// </summary>
	public override bool ContaintsEdge(int edgeType, bool mainView) {
		if(m_drEdge == null || m_drEdge.Count == 0) {
			return false;
		} else {
			return getDrawingEdge(edgeType) != null;
		}   
	}


	#region bCAD drawing

	/// <summary>
	/// Draws the full sweep rectangle, then a dashed auxiliary line across its whole height at each
	/// bend line: LeftDirectExtension from the left side and RightDirectExtension in from the right
	/// side. Pattern and width go back to solid afterwards so later entities are not dashed.
	/// </summary>
	private void drawSweepContour(bCADEditor ctxt, double[] bp, double scale, List<int> ms) { 
		int obj = bCAD.createRect(bp, m_sweepA * scale, m_sweepB * scale);
		ms.Add(obj);
       
		fo.BentBoard bb = (fo.BentBoard)_board;
		if (bb.HaveLeftDirectExtension || bb.HaveRightDirectExtension) {				// Direct Extension    
			bCAD.setLinePattern(PanelDrConst.DASHED);
			bCAD.setLineScale(PanelDrConst.DASHED_SCALE);
			bCAD.setLineWidth(PanelDrConst.AUXILIARY_LINE_WIDTH);	
			double[] bps = new double[] { bp[0], bp[1], bp[2] };
			double[] bpe = new double[] { bp[0], bp[1] + m_sweepB * scale, bp[2] };
			if (bb.HaveLeftDirectExtension) {
				bps[0] = bpe[0] = bp[0] + bb.LeftDirectExtension * scale;
				obj = bCAD.createLine(bps, bpe);
				ms.Add(obj);    
			}
			if (bb.HaveRightDirectExtension) {
				bps[0] = bpe[0] = bp[0] + (m_sweepA - bb.RightDirectExtension) * scale;
				obj = bCAD.createLine(bps, bpe);
				ms.Add(obj); 
			}
			bCAD.setLinePattern(PanelDrConst.SOLID);
			bCAD.setLineWidth(PanelDrConst.SOLID_LINE_WIDTH);
		}
	}


	/// <summary>
	/// The text start is shifted left by half the text length plus half of the italic overhang,
	/// sin(slant) times 0.75 of the height, and down by half the height, so the letter sits centred
	/// in a circle of diameter dim_h. The old text line width is saved and restored, and the circle
	/// and text come back as one group.
	/// </summary>
	private int drawPartChar(bCADEditor ctxt, double[] c, double scale, char ch, dim.DimensionParam dimP) {
		bCAD.setLinePattern(PanelDrConst.SOLID);
        double l = bCAD.setTextLineWidth(dimP.dimW);
		int[] g = new int[2];
		g[0] = bCAD.createCircleA(c, dimP.dim_h/2);
		string chs = ch + "";
		double[] b = new double[] { c[0] - (bCAD.textLength(chs, PanelDrConst.FONT_NAME, dimP.dim_w) 
			            + Math.Sin(dimP.dimIt) * dimP.dim_h * 0.75) / 2, c[1] - dimP.dim_h/2, c[2] };
		g[1] = bCAD.createText2D(b, chs, dimP.dim_w, dimP.dim_h, 0, dimP.dimIt, PanelDrConst.FONT_NAME);
        bCAD.setTextLineWidth(l);
		return bCAD.makeGroup(g);
	}


	/// <summary>
	/// Labels run one past the start edge letter S: with a left extension it gets S+1, the arc gets
	/// S+2 and a right extension S+3; with no left extension the arc gets S+1 and a right one S+2.
	/// getDirectPartTT and getArcPartTT number sections the same way, so labels and table lines
	/// must change together.
	/// </summary>
	private void drawSweepPartChars(bCADEditor ctxt, double[] bp, double scale, dim.DimensionParam dimP, List<int> ms) {
		char ch = PanelDrawing.PanelDrawing.ID_START_EDGE_CHAR[0];
		ch++;   
		// Every letter sits one sixth of the sweep height above the base point.
		double[] c = new double[] { bp[0], bp[1] + m_sweepB * scale / 6, bp[2]};  
		fo.BentBoard bb = (fo.BentBoard)_board;
		double dl = 0, dr = 0;
		if (bb.HaveLeftDirectExtension) {
			dl = bb.LeftDirectExtension;
			c[0] = bp[0] + dl * scale / 2;
			int obj = drawPartChar(ctxt, c, scale, ch++, dimP);
			ms.Add(obj);
		}
		char ch1 = ch++;
		if (bb.HaveRightDirectExtension) {
			dr = bb.RightDirectExtension;
			c[0] = bp[0] + (m_sizeA - dr / 2) * scale;
			int obj = drawPartChar(ctxt, c, scale, ch, dimP);
			ms.Add(obj);	
		}
		// Centre of the arc part: with size 1000, left 200 and right 100 it is (1000 + 200 - 100)
		// / 2 = 550, midway between 200 and 900.
		c[0] = bp[0] + (m_sizeA + dl - dr) / 2 * scale;
		int obj2 = drawPartChar(ctxt, c, scale, ch1, dimP);
		ms.Add(obj2);
	}


	/// <summary>
	/// Draw order is contour, part letters, edges, then the optional texture sign; a sign result of
	/// -1 means nothing was made and it is left out of the list.
	/// </summary>
	protected internal virtual List<int> createSweepDrawing(bCADEditor ctxt, double[] bp, double scale, dim.DimensionParam dimP) {
		bCAD.setLinePattern(PanelDrConst.SOLID);
		bCAD.setLineWidth(PanelDrConst.SOLID_LINE_WIDTH);  
		List<int> ms = new List<int>();
		drawSweepContour(ctxt, bp, scale, ms);
		drawSweepPartChars(ctxt, bp, scale, dimP, ms);
		createEdgeDrawing(ctxt, bp, scale, true, true, true, dimP, ms);  
		if (PanelDrConst.ADD_TEXTURE_SIGN) {
			int obj = createTextureSign(ctxt, bp, scale, true);
			if (obj != -1) {
				ms.Add(obj);
			}
		}
		return ms;
	}


	/// <summary>
	/// Both helpers take the full bend angle, in radians, from the chosen radius and the arc length
	/// for the given edge type.
	/// </summary>
	private double getInternalAngle(fo.BentBoard board, int type) {
		return fo.BentBoard.getAngle(board.getInternalRadius(), board.getInternalA(type));
	}
	


	private double getExternalAngle(fo.BentBoard board, int type) {
		return fo.BentBoard.getAngle(board.getExternalRadius(), board.getExternalA(type));
	}


	/// <summary>
	/// Rotation is non-zero only when there is at least one straight extension and the bend is
	/// close to 90 or 180 degrees; then half the bend angle is returned, so a 90 degree bend is
	/// turned by 45 degrees. The measured side follows getByInternalRadius, and only the left edge
	/// type is used.
	/// </summary>
	private double getTopViewRotateAngle() {
		fo.BentBoard bb = (fo.BentBoard)_board;
		double ang = 0;
		if (!bb.HaveLeftDirectExtension && !bb.HaveRightDirectExtension) {
			return ang;
		}
		if (bb.getByInternalRadius()) {
			ang = getInternalAngle(bb, bb.LeftEdgeType);
		} else {
			ang = getExternalAngle(bb, bb.LeftEdgeType);
		}
		if (Tolerances.CompareAngles(ang, Math.PI / 2) || Tolerances.CompareAngles(ang, Math.PI)) {
			return ang / 2;
		}
		return 0;
	}


	/// <summary>
	/// s1 is the base point and e1 lies LeftDirectExtension away along half the internal bend angle
	/// plus the rotation; s2 and e2 are the same segment pushed one thickness along the
	/// perpendicular (a + 90 degrees). Lengths are multiplied by scale, so scale 1 gives model
	/// units for the bounding-box pass.
	/// </summary>
	private void getLeftTopViewVert(fo.BentBoard board, double[] bp, double scale, double ang, 
											double[] s1, double[] e1, double[] s2, double[] e2) {
	
		double de = board.LeftDirectExtension;
		double th = _board.Thickness;
		double a = getInternalAngle(board, board.LeftEdgeType) / 2 + ang;
		FurUtil.copy_vect(s1, bp, 0, 0);
		FurUtil.copy_vect(e1, bp, 0, 0);
		e1[0] += de * Math.Cos(a) * scale;
		e1[1] += de * Math.Sin(a) * scale;
		FurUtil.copy_vect(s2, s1, 0, 0);
		FurUtil.copy_vect(e2, e1, 0, 0);
		double dx = th * Math.Cos(a + Math.PI/2) * scale;
		double dy = th * Math.Sin(a + Math.PI/2) * scale;
		s2[0] += dx;
		s2[1] += dy;
		e2[0] += dx;
		e2[1] += dy;
	}


	/// <summary>
	/// Draws both long sides and the end cap s1-s2, then moves bp to e1, which writes into the
	/// caller's array so the arc starts where the extension ends.
	/// </summary>
	private void drawLeftTopView(bCADEditor ctxt, double[] bp, double scale, double ang, List<int> ms) {
		fo.BentBoard bb = (fo.BentBoard)_board;
		if (!bb.HaveLeftDirectExtension) {
			return;
		}
		double[] s1 = new double[3];
		double[] e1 = new double[3];
		double[] s2 = new double[3]; 
		double[] e2 = new double[3];
		getLeftTopViewVert(bb, bp, scale, ang, s1, e1, s2, e2);
		int obj = bCAD.createLine(s1, e1);
		ms.Add(obj);	
		obj = bCAD.createLine(s2, e2);
		ms.Add(obj);	
		obj = bCAD.createLine(s1, s2);
		ms.Add(obj);
		FurUtil.copy_vect(bp, e1, 0, 0);
	}


	/// <summary>
	/// Mirror of the left case: the direction is minus half the bend angle plus the rotation, and
	/// the left edge type is what feeds the angle here too.
	/// </summary>
	private void getRightTopViewVert(fo.BentBoard board, double[] bp, double scale, double ang, 
											double[] s1, double[] e1, double[] s2, double[] e2) {
	
		double de = board.RightDirectExtension;
		double th = _board.Thickness;
		double a = - getInternalAngle(board, board.LeftEdgeType) / 2 + ang;
		FurUtil.copy_vect(s1, bp, 0, 0);
		FurUtil.copy_vect(e1, bp, 0, 0);
		e1[0] += de * Math.Cos(a) * scale;
		e1[1] += de * Math.Sin(a) * scale;
		FurUtil.copy_vect(s2, s1, 0, 0);
		FurUtil.copy_vect(e2, e1, 0, 0);
		double dx = th * Math.Cos(a + Math.PI/2) * scale;
		double dy = th * Math.Sin(a + Math.PI/2) * scale;
		s2[0] += dx;
		s2[1] += dy;
		e2[0] += dx;
		e2[1] += dy;
	}


	/// <summary>
	/// The cap is drawn at the far end (e1-e2) because the near end joins the arc; bp is then moved
	/// to e1.
	/// </summary>
	private void drawRightTopView(bCADEditor ctxt, double[] bp, double scale, double ang, List<int> ms) {
		fo.BentBoard bb = (fo.BentBoard)_board;
		if (!bb.HaveRightDirectExtension) {
			return;
		}
		double[] s1 = new double[3];
		double[] e1 = new double[3];
		double[] s2 = new double[3]; 
		double[] e2 = new double[3];
		getRightTopViewVert(bb, bp, scale, ang, s1, e1, s2, e2);
		int obj = bCAD.createLine(s1, e1);
		ms.Add(obj);	
		obj = bCAD.createLine(s2, e2);
		ms.Add(obj);	
		obj = bCAD.createLine(e1, e2);
		ms.Add(obj);
		FurUtil.copy_vect(bp, e1, 0, 0);
	}


	/// <summary>
	/// Outputs the arc centre, the inner and outer endpoints on each side, and the arc angles in
	/// order inner right, inner left, outer right, outer left. The centre is set one inner radius
	/// from bp in direction (half left angle + rotation - 90 degrees), so iL works out equal to bp
	/// and the arc starts exactly at the incoming point.
	/// </summary>
	private void getCenterTopViewVert(fo.BentBoard board, double[] bp, double scale, double ang, 
									double[] c, double[] iL, double[] eL, double[] iR, double[] eR, 
									double[] angArc) {
		
		double ri = board.getInternalRadius() * scale;
		double re = board.getExternalRadius() * scale;
		double ail = getInternalAngle(board, board.LeftEdgeType) / 2;
		double air = getInternalAngle(board, board.RightEdgeType) / 2;
		double ael = getExternalAngle(board, board.LeftEdgeType) / 2;
		double aer = getExternalAngle(board, board.RightEdgeType) / 2;
		double angR1 = Math.PI / 2 - air + ang; 
		double angL1 = Math.PI / 2 + ail + ang;
		double angR2 = Math.PI / 2 - aer + ang;
		double angL2 = Math.PI / 2 + ael + ang;
		angArc[0] = angR1;
		angArc[1] = angL1;
		angArc[2] = angR2;
		angArc[3] = angL2;
		double a = ail + ang;
		a -= Math.PI/2;
		c[0] = bp[0] + ri * Math.Cos(a);
		c[1] = bp[1] + ri * Math.Sin(a);
		c[2] = bp[2];
		iL[2] = eL[2] = iR[2] = eR[2] = bp[2];
		iL[0] = c[0] + ri * Math.Cos(angL1);
		iL[1] = c[1] + ri * Math.Sin(angL1);
		eL[0] = c[0] + re * Math.Cos(angL2);
		eL[1] = c[1] + re * Math.Sin(angL2);
		iR[0] = c[0] + ri * Math.Cos(angR1);
		iR[1] = c[1] + ri * Math.Sin(angR1);
		eR[0] = c[0] + re * Math.Cos(angR2);
		eR[1] = c[1] + re * Math.Sin(angR2);
	}


	/// <summary>
	/// Draws the inner and outer arcs, then closes each side that has no straight extension. Edge
	/// types 1 and 2 get one line between the inner and outer end; type 3 gets two lines through a
	/// point one base length from the inner end; any other type leaves that end open.
	/// </summary>
	private void drawCenterTopView(bCADEditor ctxt, double[] bp, double scale, double ang, List<int> ms) {
		fo.BentBoard bb = (fo.BentBoard)_board;
		double[] c = new double[3];
		double[] iL = new double[3];
		double[] eL = new double[3];
		double[] iR = new double[3];
		double[] eR = new double[3];
		double[] ang_r = new double[4];   
		double baseLen = bb.getBase() * scale;
		double ri = bb.getInternalRadius() * scale;
		double re = bb.getExternalRadius() * scale;
		getCenterTopViewVert(bb, bp, scale, ang, c, iL, eL, iR, eR, ang_r);  
		int obj = bCAD.createArcA(c, ri, ang_r[0], ang_r[1]);
		ms.Add(obj);
		obj = bCAD.createArcA(c, re, ang_r[2], ang_r[3]);
		ms.Add(obj);
		if (!bb.HaveLeftDirectExtension) {			// angle
			int type = bb.LeftEdgeType;
			if (type == 1 || type == 2) {
				obj = bCAD.createLine(iL, eL);
				ms.Add(obj);
			} else if (type == 3) {
				// The left type-3 base point lies opposite the rotation direction (rotation minus
				// 180 degrees), while the right one lies along it.
				double ay = ang - Math.PI; 
				double[] ban = new double[] {iL[0] + baseLen * Math.Cos(ay), 
											 iL[1] + baseLen * Math.Sin(ay), 
											 iL[2]};
				obj = bCAD.createLine(iL, ban);
				ms.Add(obj);	
				obj = bCAD.createLine(ban, eL);
				ms.Add(obj);	
			}
		}
		if (!bb.HaveRightDirectExtension) {			// angle
			int type = bb.RightEdgeType;
			if (type == 1 || type == 2) {
				obj = bCAD.createLine(iR, eR);
				ms.Add(obj);
			} else if (type == 3) {
				double ay = ang; 
				double[] ban = new double[] {iR[0] + baseLen * Math.Cos(ay), 
											 iR[1] + baseLen * Math.Sin(ay), 
											 c[2]};
				obj = bCAD.createLine(iR, ban);
				ms.Add(obj);	
				obj = bCAD.createLine(ban, eR);
				ms.Add(obj);	
				// For a type-3 right end the next start point becomes the base point rather than
				// the inner endpoint.
				FurUtil.copy_vect(iR, ban, 0, 0);
			}
		}
		FurUtil.copy_vect(bp, iR, 0, 0);
	}


	/// <summary>
	/// Widens minMax, laid out as minX, maxX, minY, maxY, over every point in the array; the caller
	/// must seed it with max/min doubles or the first points may not be taken.
	/// </summary>
	private void findMinMax(double[][] from, double[] minMax) {
		for (int i = 0; i < from.Length; i++) {
			if (from[i][0] < minMax[0]) {
				minMax[0] = from[i][0];
			}
			if (from[i][0] > minMax[1]) {
				minMax[1] = from[i][0];
			}
			if (from[i][1] < minMax[2]) {
				minMax[2] = from[i][1];
			}
			if (from[i][1] > minMax[3]) {
				minMax[3] = from[i][1];
			}
		}
	}

	
	/// <summary>
	/// Runs the same left, arc, right vertex chain as the drawing, at scale 1 from the origin, and
	/// collects the extents. The top of the outer arc, one outer radius along rotation + 90
	/// degrees, is added last since the arc endpoints alone do not reach it. delta is minus the
	/// minimum corner, so adding delta moves the box's lower-left corner to the start point.
	/// </summary>
	protected internal virtual void getTopViewGabaritDelta(double[] size, double[] delta) {
		fo.BentBoard bb = (fo.BentBoard)_board;
		double[] minMax = new double[] { double.MaxValue, double.MinValue, double.MaxValue, double.MinValue };  
		double[] bp = new double[3];
		double[] c = new double[3];
		double[] rates = new double[4];
		double[][] p_from = new double[4][];
		for (int i = 0; i < 4; i++) {
			p_from[i] = new double[3];
		}
    
		double ang = getTopViewRotateAngle();
		if (bb.HaveLeftDirectExtension) {
			getLeftTopViewVert(bb, bp, 1, ang, p_from[0], p_from[1], p_from[2], p_from[3]);
			findMinMax(p_from, minMax);  
			// Passes the left extension's end e1 on as the arc start, as drawLeftTopView does.
			FurUtil.copy_vect(bp, p_from[1], 0, 0);
		}
		getCenterTopViewVert(bb, bp, 1, ang, c, p_from[0], p_from[1], p_from[2], p_from[3], rates);  
		findMinMax(p_from, minMax);  
		// p_from[2] now holds iR, the inner right endpoint, which is where the right extension
		// starts.
		FurUtil.copy_vect(bp, p_from[2], 0, 0);
		if (bb.HaveRightDirectExtension) {
			getRightTopViewVert(bb, bp, 1, ang, p_from[0], p_from[1], p_from[2], p_from[3]);
			findMinMax(p_from, minMax);
		}
		double re = bb.getExternalRadius();  
		p_from[0][0] = c[0] + re * Math.Cos(ang + Math.PI/2);
		p_from[0][1] = c[1] + re * Math.Sin(ang + Math.PI/2);
		findMinMax(p_from, minMax);
		size[0] = minMax[1] - minMax[0];
		size[1] = minMax[3] - minMax[2];
		delta[0] = -minMax[0];
		delta[1] = -minMax[2];
	}
	
	
	/// <summary>
	/// Gives the top view's width and height in model units at scale 1; the offset is computed and
	/// discarded.
	/// </summary>
	protected internal virtual double[] getTopViewGabarit() {
		double[] size = new double[2];
		double[] delta = new double[2];
		getTopViewGabaritDelta(size,delta); 
		return size;
	}


	/// <summary>
	/// The start is offset by the scaled bounding-box delta so the whole view lies above and right
	/// of bp. Left, centre and right must be drawn in this order because each advances c for the
	/// next.
	/// </summary>
	protected internal virtual List<int> createTopViewDrawing(bCADEditor ctxt, double[] bp, double scale) {
		bCAD.setLinePattern(PanelDrConst.SOLID);
		bCAD.setLineWidth(PanelDrConst.SOLID_LINE_WIDTH);
		List<int> ms = new List<int>();
		double ang = getTopViewRotateAngle();
		double[] c = new double[3];
		double[] minMax = new double[2];
		double[] delta = new double[2];
		getTopViewGabaritDelta(minMax,delta);  
		FurUtil.copy_vect(c, bp, 0, 0);
		c[0] += delta[0] * scale;
		c[1] += delta[1] * scale;
		drawLeftTopView(ctxt, c, scale, ang, ms);
		drawCenterTopView(ctxt, c, scale, ang, ms);
		drawRightTopView(ctxt, c, scale, ang, ms);
		return ms;
	}


	/// <summary>
	/// Sets the shared dimension parameters before each newDim call, so text must be assigned
	/// before the dimension it labels. The horizontal dimension spans the top edge and sits outH
	/// above it; the vertical one spans the right edge and sits outV to the right. With
	/// DRAW_BLANK_SIZE the blank size follows in parentheses, for example 1000 (996).
	/// </summary>
	protected internal virtual List<int> createSweepGabaritSize(bCADEditor ctxt, double[] bp, double scale, 
                                                                                    double outH, double outV, dim.DimensionDraw dimD) { 
		List<int> ms = new List<int>();
		double[] pntA = new double[3];
		double[] pntB = new double[3];
		double[] pntD = new double[3];
		dim.DimensionParam dimP = dimD._DimensionParam;
		dimP.cleanDimValues();
		dimP.arrow = PanelDrConst.ARROW_TYPE;	
		dimP.mainDim = dim.DimensionDraw.getDimText(m_sweepA, dim.DimensionConst.DimensionPrec);
		if (PanelDrConst.DRAW_BLANK_SIZE) {
			dimP.mainDim += " (" + dim.DimensionDraw.getDimText(m_blankA, dim.DimensionConst.DimensionPrec) + ')';
		}
		FurUtil.copy_vect(pntA, bp, 0, 0);
		FurUtil.copy_vect(pntB, bp, 0, 0);
		FurUtil.copy_vect(pntD, bp, 0, 0);
		pntA[1] = pntB[1] += m_sweepB * scale;
		pntB[0] += m_sweepA * scale;
		pntD[1] = pntA[1] + outH;
		pntD[0] = (pntA[0] + pntB[0]) / 2;
		int obj = dimD.newDim(pntA, pntB, pntD, dim.LineOrientation.HORIZ);
		ms.Add(obj);
		dimP.mainDim = dim.DimensionDraw.getDimText(m_sweepB, dim.DimensionConst.DimensionPrec);
		if (PanelDrConst.DRAW_BLANK_SIZE) {
			dimP.mainDim += " (" + dim.DimensionDraw.getDimText(m_blankB, dim.DimensionConst.DimensionPrec) + ')';
		}
		pntA[0] = pntB[0] = bp[0] + m_sweepA * scale;
		pntA[1] = bp[1];  
		pntB[1] = bp[1] + m_sweepB * scale;
		pntD[0] = pntA[0] + outV;
		pntD[1] = (pntA[1] + pntB[1]) / 2;
		obj = dimD.newDim(pntA, pntB, pntD, dim.LineOrientation.VERT);
		ms.Add(obj);
		return ms;
	}


	/// <summary>
	/// Places extension-length dimensions outH below the bottom edge: the left one from 0 to
	/// LeftDirectExtension, the right one from sweepA - RightDirectExtension to sweepA, both
	/// measured in the sweep view.
	/// </summary>
	protected internal virtual List<int> createBoardDirectSize(bCADEditor ctxt, double[] bp, double scale, 
																double outH, dim.DimensionDraw dimD) {
		List<int> result = new List<int>();  
		double[] pntA = new double[3];
		double[] pntB = new double[3];
		double[] pntD = new double[3];
		dim.DimensionParam dimP = dimD._DimensionParam;
		dimP.cleanDimValues();
		dimP.arrow = PanelDrConst.ARROW_TYPE;
		fo.BentBoard bb = (fo.BentBoard)_board;
		if (bb.HaveLeftDirectExtension) {
			dimP.mainDim = dim.DimensionDraw.getDimText(bb.LeftDirectExtension, dim.DimensionConst.DimensionPrec);
			FurUtil.copy_vect(pntA, bp, 0, 0);
			FurUtil.copy_vect(pntB, bp, 0, 0);
			FurUtil.copy_vect(pntD, bp, 0, 0);
			pntB[0] += bb.LeftDirectExtension * scale;
			pntD[1] = pntA[1] - outH;
			pntD[0] = (pntA[0] + pntB[0]) / 2;
			int obj = dimD.newDim(pntA, pntB, pntD, dim.LineOrientation.HORIZ);
			result.Add(obj);
		}
		if (bb.HaveRightDirectExtension) {
			dimP.mainDim = dim.DimensionDraw.getDimText(bb.RightDirectExtension, dim.DimensionConst.DimensionPrec);
			FurUtil.copy_vect(pntA, bp, 0, 0);
			FurUtil.copy_vect(pntB, bp, 0, 0);
			FurUtil.copy_vect(pntD, bp, 0, 0);
			pntA[0] += (m_sweepA - bb.RightDirectExtension) * scale;
			pntB[0] += m_sweepA * scale;
			pntD[1] = pntA[1] - outH;
			pntD[0] = (pntA[0] + pntB[0]) / 2;
			int obj = dimD.newDim(pntA, pntB, pntD, dim.LineOrientation.HORIZ);
			result.Add(obj);
		}
		return result;
	}


	/// <summary>
	/// Measures along the thickness-offset side s2-e2 and places the dimension line at its
	/// midpoint, pushed out by out_Renamed along the unit vector from s1 to s2, which is the side
	/// away from the other long edge.
	/// </summary>
	private int drawTopViewDirectSize(double[] s1, double[] e1, double[] s2, double[] e2, double out_Renamed, dim.DimensionDraw dimD) {   // direct extension
		double[] pnt_s = new double[3];
		double[] pnt_e = new double[3];
		double[] pntd = new double[3];
		FurUtil.copy_vect(pnt_s, s2, 0, 0);
		FurUtil.copy_vect(pnt_e, e2, 0, 0);
		pntd[0] = (pnt_s[0] + pnt_e[0]) / 2;
		pntd[1] = (pnt_s[1] + pnt_e[1]) / 2;
		double[] norms = Vectmatr.Vsub(s2, s1);
		Vectmatr.vectNormal(norms);
		Vectmatr.vectMulconst(norms, out_Renamed);
		Vectmatr.Vsum(pntd, pntd, norms);
		return dimD.newSlop(pnt_s, pnt_e, pntd);
	}


	/// <summary>
	/// Repeats the left vertex calculation from the drawing so the dimension matches the drawn
	/// segment, then advances bp to e1 to keep the chain in step.
	/// </summary>
	private void drawLeftTopViewSize(bCADEditor ctxt, double[] bp, double scale, double ang, double out_Renamed, 
											dim.DimensionDraw dimD, List<int> ms) {
		fo.BentBoard bb = (fo.BentBoard)_board;
		if (!bb.HaveLeftDirectExtension) {
			return;
		}
		dim.DimensionParam dimP = dimD._DimensionParam;
		dimP.cleanDimValues();
		dimP.arrow = PanelDrConst.ARROW_TYPE;
		dimP.mainDim = dim.DimensionDraw.getDimText(bb.LeftDirectExtension, dim.DimensionConst.DimensionPrec);
		double[] s1 = new double[3];
		double[] e1 = new double[3];
		double[] s2 = new double[3];
		double[] e2 = new double[3];
		getLeftTopViewVert(bb, bp, scale, ang, s1, e1, s2, e2);
		int obj = drawTopViewDirectSize(s1, e1, s2, e2, out_Renamed, dimD);
		ms.Add(obj);
		FurUtil.copy_vect(bp, e1, 0, 0); 
	}


	/// <summary>
	/// Same as the left case for the right extension; bp again ends at e1.
	/// </summary>
	private void drawRightTopViewSize(bCADEditor ctxt, double[] bp, double scale, double ang, double out_Renamed, 
											dim.DimensionDraw dimD, List<int> ms) {
		fo.BentBoard bb = (fo.BentBoard)_board;
		if (!bb.HaveRightDirectExtension) {
			return;
		}
		dim.DimensionParam dimP = dimD._DimensionParam;
		dimP.cleanDimValues();
		dimP.arrow = PanelDrConst.ARROW_TYPE;
		dimP.mainDim = dim.DimensionDraw.getDimText(bb.RightDirectExtension, dim.DimensionConst.DimensionPrec);
		double[] s1 = new double[3];
		double[] e1 = new double[3];
		double[] s2 = new double[3];
		double[] e2 = new double[3];
		getRightTopViewVert(bb, bp, scale, ang, s1, e1, s2, e2);
		int obj = drawTopViewDirectSize(s1, e1, s2, e2, out_Renamed, dimD);
		ms.Add(obj);
		FurUtil.copy_vect(bp, e1, 0, 0);   
	}


	/// <summary>
	/// Returns the point at angle ang, out_Renamed beyond radius r, from centre c.
	/// </summary>
	private double[] getAngDimPoint(double[] c, double ang, double r, double out_Renamed) {
		double[] dp = new double[] { Math.Cos(ang), Math.Sin(ang), 0 };
		Vectmatr.vectMulconst(dp, r + out_Renamed);
		Vectmatr.Vsum(dp, dp, c);
		return dp;
	}


	/// <summary>
	/// Puts the bend-angle dimension in degrees on the internal or external endpoints, as
	/// getByInternalRadius selects, with its text above the outer arc along rotation + 90 degrees.
	/// Then adds a radius dimension on a ray a quarter of the bend angle past the right arc end.
	/// </summary>
	private void drawCenterTopViewSize(bCADEditor ctxt, double[] bp, double scale, double ang, double out_Renamed, 
										   				dim.DimensionDraw dimD, List<int> ms) {
		fo.BentBoard bb = (fo.BentBoard)_board;
		dim.DimensionParam dimP = dimD._DimensionParam;
		dimP.cleanDimValues();
		dimP.arrow = PanelDrConst.ARROW_TYPE;
		int obj;
		double[] c = new double[3];
		double[] pntDR = new double[3];
		double[] iL = new double[3];
		double[] eL = new double[3];
		double[] iR = new double[3];
		double[] eR = new double[3];
		double[] ang_r = new double[4];
		double baseLen = bb.getBase() * scale;
		double ri = bb.getInternalRadius() * scale;
		double re = bb.getExternalRadius() * scale;
		getCenterTopViewVert(bb, bp, scale, ang, c, iL, eL, iR, eR, ang_r); 
		if (bb.getByInternalRadius()) {
			dimP.mainDim = dim.DimensionDraw.getDimText(getInternalAngle(bb, bb.LeftEdgeType) * 180 / Math.PI, dim.DimensionConst.DimensionPrec) + '°';
			obj = dimD.new_angle(c, iR, iL, getAngDimPoint(c, ang + Math.PI/2, re, out_Renamed));
		} else {
			dimP.mainDim = dim.DimensionDraw.getDimText(getExternalAngle(bb, bb.LeftEdgeType) * 180 / Math.PI, dim.DimensionConst.DimensionPrec) + '°';
			obj = dimD.new_angle(c, eR, eL, getAngDimPoint(c, ang + Math.PI/2, re, out_Renamed));
		}
		ms.Add(obj);
		double[] gb = getTopViewGabarit();
		pntDR[2] = c[2];
		dimP.mainDim = "R";
		double a;
		if (bb.getByInternalRadius()) {
			dimP.mainDim += dim.DimensionDraw.getDimText(ri/scale, dim.DimensionConst.DimensionPrec);
			a = ang_r[0] + getInternalAngle(bb, bb.LeftEdgeType)/4;
			// && binds tighter than ||, so the full-size radius dimension is used when the height
			// minus base leaves room with no rotation, or when the width minus base leaves room;
			// the leader point is then halfway along the true radius.
			if ((gb[1]*scale - baseLen) >= ri + out_Renamed && Tolerances.CompareAngles(ang, 0) || (gb[0]*scale - baseLen) >= ri + out_Renamed) {
				pntDR[0] = c[0] + ri * Math.Cos(a)/2;
				pntDR[1] = c[1] + ri * Math.Sin(a)/2;
				obj = dimD.new_rad(c, pntDR, ri, 3);
			} else {
				pntDR[0] = c[0] + re * Math.Cos(a);
				pntDR[1] = c[1] + re * Math.Sin(a);
				// Otherwise the centre is moved along the ray so the shortened radius fits. Worked
				// example: ri 300, room 200, out 10 and sin(a) = 1 give destination 300 - 200 - 10
				// = 90, so the centre moves 90 and the drawn radius is 210.
				double destination=ri - (Tolerances.CompareAngles(ang, 0) ? gb[1]*scale - baseLen : gb[0]*scale - baseLen)
											- Math.Abs(out_Renamed/Math.Sin(a));  
				double radius = ri - destination;
				double[] delta = Vectmatr.Vsub(pntDR, c);			  
				Vectmatr.vectNormal(delta);							
				Vectmatr.vectMulconst(delta, destination);
				Vectmatr.Vsum(c, c, delta);							
				Vectmatr.vectNormal(delta);							
				Vectmatr.vectMulconst(delta, radius/2);
				Vectmatr.Vsum(pntDR, c, delta);						
				obj = dimD.new_rad(c, pntDR, radius, 3);
			}
		} else {
			// External-radius version of the same choice; a negative shortened radius falls back
			// to the full radius with no move.
			dimP.mainDim += dim.DimensionDraw.getDimText(re/scale, dim.DimensionConst.DimensionPrec);
			a = ang_r[2] + getExternalAngle(bb, bb.LeftEdgeType)/4;
			if ((gb[1]*scale) >= re + out_Renamed && Tolerances.CompareAngles(ang, 0) || (gb[0]*scale) >= re + out_Renamed) {
				pntDR[0] = c[0] + re * Math.Cos(a)/2;
				pntDR[1] = c[1] + re * Math.Sin(a)/2;
				obj = dimD.new_rad(c, pntDR, re, 3);
			} else {
				pntDR[0] = c[0] + re * Math.Cos(a);
				pntDR[1] = c[1] + re * Math.Sin(a);
				double destination=re - (Tolerances.CompareAngles(ang, 0) ? gb[1]*scale : gb[0]*scale) - Math.Abs(out_Renamed/Math.Sin(a));
				double radius = re - destination;
				if(radius < 0){
				   radius = re;
				   destination = 0;
				}
				double[] delta = Vectmatr.Vsub(pntDR, c);
				Vectmatr.vectNormal(delta);
				Vectmatr.vectMulconst(delta, destination); 
				Vectmatr.Vsum(c, c, delta);
				delta = Vectmatr.Vsub(pntDR, c);
				Vectmatr.vectNormal(delta);
				Vectmatr.vectMulconst(delta, radius/2);
				Vectmatr.Vsum(pntDR, c, delta);
				obj = dimD.new_rad(c, pntDR, radius, 3);
			}					
		}
		ms.Add(obj);
		// Like drawCenterTopView, leaves bp at the inner right endpoint for the right extension.
		FurUtil.copy_vect(bp, iR, 0, 0);					
	}
	

	/// <summary>
	/// Uses the same bounding-box offset and left, centre, right order as createTopViewDrawing so
	/// the dimensions land on the drawn geometry.
	/// </summary>
	protected internal virtual List<int> createTopViewSize(bCADEditor ctxt, double[] bp, double scale, double out_Renamed, 
																dim.DimensionDraw dimD) {
		double ang = getTopViewRotateAngle();
		double[] c = new double[3];
		double[] minMax = new double[2];
		double[] delta = new double[2];
		getTopViewGabaritDelta(minMax, delta);  
		FurUtil.copy_vect(c, bp, 0, 0);
		c[0] += delta[0] * scale;
		c[1] += delta[1] * scale;
		List<int> ms = new List<int>();
		drawLeftTopViewSize(ctxt, c, scale, ang, out_Renamed, dimD, ms);
		drawCenterTopViewSize(ctxt, c, scale, ang, out_Renamed, dimD, ms);
		drawRightTopViewSize(ctxt, c, scale, ang, out_Renamed, dimD, ms);
		return ms;
	}


	/// <summary>
	/// Picks the face or back caption from botNorm and adds the sweep label, in italic at 15
	/// degrees (PI / 12). The text line width is set to FONT_H / 14 and restored afterwards.
	/// </summary>
	protected internal virtual int createSweepCaption(bCADEditor ctxt, double[] bp, double width) {
		bCAD.setColor(PanelDrConst.MAIN_DRAW_COLOR);
		double sl = bCAD.setTextLineWidth(PanelDrConst.FONT_H/14);  
		string str = (_board.botNorm ? PanelDrawing.PanelDrawing.ID_DRAW_FACE_FULL : 
							PanelDrawing.PanelDrawing.ID_DRAW_BACK_FULL) + PanelDrawing.PanelDrawing.ID_SWEEP_FULL;
		int obj = create_bCAD_String(bp, str, width, 
										PanelDrConst.FONT_W, PanelDrConst.FONT_H, Math.PI / 12, PanelDrConst.FONT_NAME);
		bCAD.setTextLineWidth(sl);
		return obj;
	}


	/// <summary>
	/// One table line for the arc, plus one more when either straight extension exists, to match
	/// what createTextTable writes.
	/// </summary>
	protected internal override int getTTCount() {
		int res = 1;
		fo.BentBoard bb = (fo.BentBoard)_board;
		if (bb.HaveLeftDirectExtension || bb.HaveRightDirectExtension) {
			res++;
		}
		return res;
	}


	/// <summary>
	/// Section letters agree with drawSweepPartChars: both extensions give S+1,S+3, a left one
	/// alone S+1, a right one alone S+2. With no extension it returns null and no direct line is
	/// written.
	/// </summary>
	private string getDirectPartTT() {
		fo.BentBoard bb = (fo.BentBoard)_board;
		char chID = PanelDrawing.PanelDrawing.ID_START_EDGE_CHAR[0];
		chID = ++chID;
		if (bb.HaveLeftDirectExtension && bb.HaveRightDirectExtension) {
			return PanelDrawing.PanelDrawing.ID_SECTIONS + chID + "," + (char)(chID + 2) + PanelDrawing.PanelDrawing.ID_DIRECT_TWO;
		} 
		if (bb.HaveLeftDirectExtension) {
			return PanelDrawing.PanelDrawing.ID_SECTION + chID + PanelDrawing.PanelDrawing.ID_DIRECT_ONE;
		}
		if (bb.HaveRightDirectExtension) {
			return PanelDrawing.PanelDrawing.ID_SECTION + ++chID + PanelDrawing.PanelDrawing.ID_DIRECT_ONE;
		}
		return null;
	}


	/// <summary>
	/// The arc section letter is S+1, or S+2 after a left extension, as in the sweep labels. The
	/// line goes on with bent-by-place or bent, then the radius and angle in degrees, each rounded
	/// with the inherited delimiter.
	/// </summary>
	private string getArcPartTT() {
		fo.BentBoard bb = (fo.BentBoard)_board;
		char chID = PanelDrawing.PanelDrawing.ID_START_EDGE_CHAR[0];
		chID = ++chID;
		if (bb.HaveLeftDirectExtension) {
			chID++;
		}
		string res = PanelDrawing.PanelDrawing.ID_SECTION + chID;
		res += (bb.BendByPlace ? PanelDrawing.PanelDrawing.ID_BENT_BY_PLASE : PanelDrawing.PanelDrawing.ID_BENT) + 
				PanelDrawing.PanelDrawing.ID_RADIUS;
		if (bb.getByInternalRadius()) {
			res += Round.round(bb.getInternalRadius(), dim.DimensionConst.DimensionPrec, delim, true);
		} else {
			res += Round.round(bb.getExternalRadius(), dim.DimensionConst.DimensionPrec, delim, true);
		}
		res += PanelDrawing.PanelDrawing.ID_ANG;
		double a;
		if (bb.getByInternalRadius()) {
			a = getInternalAngle(bb, bb.LeftEdgeType);
		} else {
			a = getExternalAngle(bb, bb.LeftEdgeType);
		}
		res += Round.round(a * 180 / Math.PI, dim.DimensionConst.DimensionPrec, delim, true) + '°';
		return res;
	}


	/// <summary>
	/// The arc line is written at bp and the direct-part line one font height above it. The text
	/// line width is set to FONT_H / 17 and restored at the end.
	/// </summary>
	protected internal virtual List<int> createTextTable(bCADEditor ctxt, double[] bp, double width) {
		string ln1 = getDirectPartTT(); 
		string ln2 = getArcPartTT();
		List<int> ltt = new List<int>();
		if (ln1 == null && ln2 == null) {
			return ltt;
		}
		bCAD.setColor(PanelDrConst.MAIN_DRAW_COLOR); 
    double fl = bCAD.setTextLineWidth(PanelDrConst.FONT_H/17);
    double[] point = new double[] { bp[0], bp[1], bp[2] };
		if (ln2 != null) {															// radius part
			int obj = create_bCAD_String(point, ln2, width, PanelDrConst.FONT_W, PanelDrConst.FONT_H, Math.PI / 12, 
                                        PanelDrConst.FONT_NAME);
      ltt.Add(obj);
			point[1] += PanelDrConst.FONT_H;					
		}
		if (ln1 != null) {															// direct part
			int obj = create_bCAD_String(point, ln1, width, PanelDrConst.FONT_W, PanelDrConst.FONT_H, Math.PI / 12, 
                                           PanelDrConst.FONT_NAME);
      ltt.Add(obj);
		}
		bCAD.setTextLineWidth(fl);
		return ltt;
	}


	#endregion  
	}
}

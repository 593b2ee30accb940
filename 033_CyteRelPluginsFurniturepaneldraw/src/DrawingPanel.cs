/*
 * Abstract base for one panel drawing. It holds the board, the ids of the objects the panel stands
 * for, bounds in world and drawing coordinates, contour shapes, hole arrays and edge descriptors;
 * subclasses fill these through prepareForDrawings and setHoleGroup. From the hole-kind flags it
 * decides whether face and back drawings are needed, and it orders panels by size. It emits bCAD
 * entities: caption lines, edge names, plane-material captions, edge drawings and a texture sign.
 * These set the global bCAD colour and line width, and the text methods restore the previous text
 * line width. init resets derived state to null, false or NaN but leaves the board, object ids,
 * layer name and edges alone.
 */
using System;
using System.Collections.Generic;
using dr = CyteRel.bCAD4;
using drarebex.util;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
	public abstract class DrawingPanel
	{
		/// <summary>
		/// Decimal separator passed to Round.round whenever a material thickness is formatted into
		/// text.
		/// </summary>
		public char delim = Round.delimeter();
		/// <summary>
		/// Ids of the objects this drawing represents. Count and the caption quantity both use its
		/// size, and addObjID appends without checking for duplicates.
		/// </summary>
		protected internal List<int> m_objIDList = new List<int>();
		protected internal int m_parentID;
		protected internal dr.Tform m_tf;

		/// <summary>
		/// World-space lower and upper corners exposed through LowWorld and HighWorld; subclasses
		/// fill them and init sets them to null.
		/// </summary>
		protected internal double[] m_lowWorld;
		protected internal double[] m_highWorld;
		// coordinate in destiny o,x,y
		protected internal double[] m_low;
		protected internal double[] m_high;

		/// <summary>
		/// Source board. BoardName, BoardCode, Axes, the captions and the edge and texture methods
		/// read it without a null check, so it must be set before any of them run.
		/// </summary>
		protected internal fo.BoardObject _board;
		protected internal string m_LayerName;
		/// <summary>
		/// Stays true until createLayerName copies LayerCreator.LastNewName.
		/// </summary>
		protected internal bool m_LayerNew = true;

		protected internal ContBase.Contour m_boardCont;

		protected internal double[] m_mainShape;
		/// <summary>
		/// One coordinate array per inner contour, exposed as HoleContoursShape.
		/// </summary>
		protected internal double[][] m_holeShape;
		/// <summary>
		/// Each entry heads a chain linked through Next. getDrawingEdge searches whole chains,
		/// while getEdgeName and createEdgeDrawing use only the heads.
		/// </summary>
		protected internal List<DrawingEdge> m_drEdge = new List<DrawingEdge>();
		protected internal HoleGroup[] m_holes;

		protected internal Hole[] m_draw_face_hole;
		protected internal Hole[] m_draw_back_hole;
		protected internal Hole[] m_draw_edge_hole;
		protected internal HoleGroup[] _draw_hole_group;

		/// <summary>
		/// Which kinds of holes the panel has; the getNeedCreate methods count the true flags to
		/// choose views.
		/// </summary>
		protected internal bool m_haveFaceHole;
		protected internal bool m_haveEdgeHole;
		protected internal bool m_haveBackHole;
		protected internal bool m_haveFurHole;

		// axe width/length - 3D
		protected internal double m_sizeA;
		protected internal double m_sizeB;
		protected internal double m_thickness;

		// Blank
		protected internal double m_blankA;
		protected internal double m_blankB;
		/// <summary>
		/// The two-view value 6 equals the face value 2 OR the back value 4.
		/// </summary>
		protected internal static int DRAW_TWO_VIEW = 6;
		protected internal static int DRAW_FACE_VIEW = 2;
		protected internal static int DRAW_BACK_VIEW = 4;
    
		public DrillingListXml _drilling;
		public abstract void prepareForDrawings(int dir);
		
		public abstract void prepareForDrawings(int dir, drarebex.format.FormatData fd);
		public abstract bool NoChamferCorner();
		public abstract bool ChamferCorner(int corner, bool mainView);		
		public abstract bool ContaintsEdge(int edgeType, bool mainView);
		public abstract void setHoleGroup(HoleGroup[] holeGr, bool oneHoleElem);
		protected internal abstract int getTTCount();

		protected internal virtual void init()
		{
			m_tf = null;
			m_lowWorld = null;
			m_highWorld = null;
			m_low = null;
			m_high = null;

			m_boardCont = null;
			m_mainShape = null;
			m_holeShape = null;
			m_holes = null;

			m_draw_face_hole = null;
			m_draw_back_hole = null;
			m_draw_edge_hole = null;
			_draw_hole_group = null;

			m_haveFaceHole = false;
			m_haveEdgeHole = false;
			m_haveBackHole = false;
			m_haveFurHole = false;

			// NaN marks a size as not yet computed. Every comparison with NaN is false, so an
			// unprepared panel is neither higher nor lower than another panel.
			m_sizeA = double.NaN;
			m_sizeB = double.NaN;
			m_thickness = double.NaN;
			m_blankA = double.NaN;
			m_blankB = double.NaN;
		}

		public virtual fo.BoardObject Board
		{
			get
			{
				return _board;
			}
		}

		public virtual int Count
		{
			get
			{
				return m_objIDList.Count;
			}
		}

		public virtual void addObjID(int objID)
		{
			m_objIDList.Add(objID);
		}

		public virtual List<int> ObjIDs
		{
			get
			{
				return m_objIDList;
			}
		}

		public string BoardName
		{
			get
			{
				// A null or empty name yields string.Empty rather than null.
				if (!string.IsNullOrEmpty(_board.Name))
				{
					return string.Copy(_board.Name);
				}
				return string.Empty;
			}
		}

		public string BoardCode
		{
			get
			{
				if (!string.IsNullOrEmpty(_board.Code))
				{
					return string.Copy(_board.Code);
				}
				return string.Empty;
			}
		}

		//если только основа, то делаем чертеж для лицевой
		//если основа и что-то лицевое, то рисуем для обоих
		//если пласт, то для лицевой
		public virtual bool getNeedCreateFaceDrawing()
		{
			// The face drawing is dropped only when back holes exist, face holes do not, and at
			// most two kinds are present. For example, back plus edge gives false, while back plus
			// edge plus fur gives count 3 and returns true.
			int count = PanelDrUtils.getTrueCount(m_haveFaceHole, m_haveBackHole, m_haveEdgeHole, m_haveFurHole);
			if (count == 0)
			{
				return true;
			}
			if (count <= 2 && !m_haveFaceHole && m_haveBackHole)
			{
				return false;
			}
			return true;
		}

		public virtual bool getNeedCreateBackDrawing()
		{
			// With no holes there is no back drawing. With at most two kinds, face or edge holes
			// present and no back holes, it is also dropped. For example, face plus fur gives
			// false, fur alone gives true, and face plus edge plus fur gives count 3 and returns
			// true.
			int count = PanelDrUtils.getTrueCount(m_haveFaceHole, m_haveBackHole, m_haveEdgeHole, m_haveFurHole);
			if (count == 0)
			{
				return false;
			}
			if (count <= 2 && (m_haveFaceHole || m_haveEdgeHole) && !m_haveBackHole)
			{
				return false;
			}
			return true;
		}

		public bool HaveHoles
		{
			get
			{
				// Tests only for non-null arrays, so an assigned empty array still counts as
				// having holes.
				return (m_draw_face_hole != null) || (m_draw_back_hole != null) || (m_draw_edge_hole != null) || (_draw_hole_group != null);
			}
		}

		public Hole[] FaceDirHoles
		{
			get
			{
				return m_draw_face_hole;
			}
		}

		public Hole[] BackDirHoles
		{
			get
			{
				return m_draw_back_hole;
			}
		}

		public Hole[] EdgeDirHoles
		{
			get
			{
				return m_draw_edge_hole;
			}
		}

		public HoleGroup[] HoleGroups
		{
			get
			{
				return _draw_hole_group;
			}
		}

		public virtual double[] Low
		{
			get
			{
				return m_low;
			}
		}

		public virtual double[] High
		{
			get
			{
				return m_high;
			}
		}

		public virtual double[] LowWorld
		{
			get
			{
				return m_lowWorld;
			}
		}

		public virtual double[] HighWorld
		{
			get
			{
				return m_highWorld;
			}
		}

		public virtual dr.Tform getTform()
		{
			return m_tf;
		}

		public virtual double[] Axes
		{
			get
			{
				return _board.basePoints;
			}
		}

		public virtual double[] MainContourShape
		{
			get
			{
				return m_mainShape;
			}
		}

		public virtual double[][] HoleContoursShape
		{
			get
			{
				return m_holeShape;
			}
		}

		public double SizeA
		{
			get
			{
				return m_sizeA;
			}
		}

		public double SizeB
		{
			get
			{
				return m_sizeB;
			}
		} 

		public double Thickness
		{
			get
			{
				return m_thickness;
			}
		}

		/// <summary>
		/// SizeB decides first and SizeA breaks ties. For example, A×B 600×400 against 500×400 has
		/// equal B, and 600 &gt; 500 gives true. Equal sizes give false from both isHigherThen and
		/// isLowerThen.
		/// </summary>
		public virtual bool isHigherThen(DrawingPanel dp)
		{
			if (SizeB > dp.SizeB){
				return true;
			}
			if (SizeB == dp.SizeB){
				if (SizeA > dp.SizeA){
					return true;
				}
			}
			return false;
		}

		public virtual bool isLowerThen(DrawingPanel dp)
		{
			if (SizeB < dp.SizeB){
				return true;
			}
			if (SizeB == dp.SizeB){
				if (SizeA < dp.SizeA){
					return true;
				}
			}
			return false;
		}

		public virtual void createLayerName(LayerCreator lc, bool removeOld)
		{
			// The new layer name is derived from the board's own layer name, and removeOld is
			// passed through to the generator.
			string boardLayerName = LayerCreator.furObjectLayerName(_board);
			m_LayerName = lc.generateLayerName(boardLayerName, removeOld);
			m_LayerNew = lc.LastNewName;
		}

		public string LayerName
		{
			get
			{
				return m_LayerName;
			}
			set
			{
				m_LayerName = value;
			}
		}

		public bool isLayerNew
		{
			get
			{
				return m_LayerNew;
			}
		}

		protected internal virtual int getEgdeTypeByView(int edgeType, bool mainView)
		{
			// When mainView equals _board.botNorm the type is returned unchanged. Otherwise bits
			// are swapped in pairs (2↔8, 16↔128, 32↔64), and only the first matching bit is
			// mapped, so 18 (2|16) returns 8.
			if (!(mainView ^ _board.botNorm)){
				return edgeType;
			}
			if ((edgeType & 2) > 0){
				return 8;
			}
			if ((edgeType & 8) > 0){
				return 2;
			}
			if ((edgeType & 16) > 0){
				return 128;
			}
			if ((edgeType & 128) > 0){
				return 16;
			}
			if ((edgeType & 32) > 0){
				return 64;
			}
			if ((edgeType & 64) > 0){
				return 32;
			}
			return edgeType;
		}

		protected internal virtual DrawingEdge getDrawingEdge(int type)
		{
			for (int i = 0; i < m_drEdge.Count; i++){
				// Walks each chain through Next and returns the first edge whose Type matches, or
				// null.
				for (DrawingEdge dE = m_drEdge[i]; dE != null; dE = dE.Next){
					if (dE.Type == type){
						return dE;
					}
				}
			}
			return null;
		}

		private List<string> getEdgeName()
		{
			List<string> res = new List<string>();
			if (m_drEdge == null || m_drEdge.Count == 0){
				return res;
			}
			for (int i = 0; i < m_drEdge.Count; i++){
				res.Add(m_drEdge[i].getDesignation());
			}
			return res;
		}

		protected internal int EdgeCount
		{
			get
			{
				return m_drEdge.Count;
			}
		}

		protected internal virtual int createEdgeName(dr.bCADEditor ctxt, double[] bp, double width)
		{
			List<string> edgeName = getEdgeName();
			// Returns -1 and creates nothing when there are no edges.
			if (edgeName.Count == 0){
				return -1;
			}
			dr.bCAD.setColor(PanelDrConst.MAIN_DRAW_COLOR);
			// setTextLineWidth returns the previous width, which is restored after the strings are
			// created.
			double prevIt = dr.bCAD.setTextLineWidth(PanelDrConst.FONT_H / 17);
			int[] edgeStrArr = new int[edgeName.Count];
			// The first baseline sits one font height below bp, and each later line drops another
			// FONT_H, so the names stack downward.
			double[] th_bp = new double[]{bp[0], bp[1] - PanelDrConst.FONT_H, bp[2]};
			for (int i = 0; i < edgeName.Count; i++){
				edgeStrArr[i] = create_bCAD_String(th_bp, edgeName[i], width, PanelDrConst.FONT_W, PanelDrConst.FONT_H, 0.2617993877991494, PanelDrConst.FONT_NAME);
				th_bp[1] -= PanelDrConst.FONT_H;
			}
			dr.bCAD.setTextLineWidth(prevIt);
			// The text entities are grouped, and the group id is the result.
			return dr.bCAD.makeGroup(edgeStrArr);
		}

		// create edge for calc format size
		protected internal virtual void createEdgeForFromatTest(DrawingEdgeCreator drEdgeCreator)
		{
			if (drEdgeCreator == null){
				m_drEdge.Clear();
				return;
			}
			// Replaces the whole list with the creator's result; a null creator only empties the
			// current list.
			m_drEdge = drEdgeCreator.getDrawingBoardEdgeForFormatTesting(_board);
		}

		// create edge for  draw
		protected internal virtual void createEdgeForDraw(DrawingEdgeCreator drEdgeCreator)
		{
			if (drEdgeCreator == null){
				m_drEdge.Clear();
				return;
			}
			// Only the first character of ID_START_EDGE_CHAR is passed to the creator.
			m_drEdge = drEdgeCreator.getDrawingBoardEdge(_board, PanelDrawing.PanelDrawing.ID_START_EDGE_CHAR[0]);
		}

		private string getMaterialName(fo.Material mat, string before)
		{
			if (mat == null){
				return string.Empty;
			}
			// Result is prefix, a space, then the material's full name built from its name and
			// path; a null material gives an empty string.
			return before + ' ' + fo.FurUtil.getFullName(mat.m_name, mat.m_path, PanelDrConst.ADD_MATERIAL_PATH, "");
		}

		private string getMaterialNameWithT(fo.Material mat, string before)
		{
			string matStr = getMaterialName(mat, before);
			if (string.IsNullOrEmpty(matStr)){
				return matStr;
			}
			// The thickness is appended only when its magnitude exceeds 0.001, rounded to
			// DimensionPrec using delim.
			if (Math.Abs(mat.m_thickness) > 0.001){
				matStr += " t =" + Round.round(mat.m_thickness, dim.DimensionConst.DimensionPrec, delim, true) + PanelDrawing.PanelDrawing.ID_MM_TABLE;
			}
			return matStr;
		}

		// bp center
		protected internal virtual int create_bCAD_StringCenter(dr.bCADEditor ctxt, double[] bp, string text, double width, double fW, double fH, double it, string font)
		{
			// Text wider than width has its character width scaled by width/length. For example,
			// fW 3, length 120 and width 90 give 2.25, filling exactly 90 from bp[0]. Narrower
			// text is centred: length 60 in width 90 starts at bp[0]+15.
			double nw = fW;
			double tLeng = dr.bCAD.textLength(text, font, nw);
			if (tLeng > width){
				nw *= width / tLeng;
				tLeng = width;
			}
			double[] wp_bp = new double[]{bp[0] + (width - tLeng) / 2, bp[1], bp[2]};
			return dr.bCAD.createText2D(wp_bp, text, nw, fH, 0, it, font);
		}

		// bp left-down
		protected internal virtual int create_bCAD_String(double[] bp, string text, double width, double fW, double fH, double it, string font)
		{
			// Uses the same shrink-to-fit rule as the centred variant, but the text always starts
			// at bp.
			double nw = fW;
			double tLeng = dr.bCAD.textLength(text, font, nw);
			if (tLeng > width){
				nw *= width / tLeng;
				tLeng = width;
			}
			double[] wp_bp = new double[]{bp[0], bp[1], bp[2]};
			return dr.bCAD.createText2D(wp_bp, text, nw, fH, 0, it, font);
		}

		protected internal virtual string[] getCaptionString()
		{
			// Four lines: name, code and quantity, then core, face and back material with
			// thickness. Material lines for null materials are empty and are filtered out below.
			string[] pStr = new string[]{PanelDrawing.PanelDrawing.ID_PANEL_TABLE + ": " + _board.Name + ' ' + PanelDrawing.PanelDrawing.ID_CODE_TABLE + ' ' + _board.Code + ' ' + PanelDrawing.PanelDrawing.ID_DRAW_QTY_FULL + ": " + m_objIDList.Count, getMaterialNameWithT(_board.CoreMaterial, PanelDrawing.PanelDrawing.ID_CORE_MAT_TABLE), getMaterialNameWithT(_board.FaceMaterial, PanelDrawing.PanelDrawing.ID_FACE_MAT_TABLE), getMaterialNameWithT(_board.BackMaterial, PanelDrawing.PanelDrawing.ID_BACK_MAT_TABLE)};
			List<string> res = new List<string>();
			for (int i = 0; i < pStr.Length; i++){
				if (!string.IsNullOrEmpty(pStr[i])){
					res.Add(pStr[i]);
				}
			}
			if (res.Count == 0){
				return null;
			}
			return res.ToArray();
		}

		protected internal virtual double getCaptionLen(dr.bCADEditor ctxt)
		{
			string[] capStr = getCaptionString();
			double max = 0;
			// Finds the widest caption line measured at FONT_W. This is unscaled, unlike the
			// strings that createCaption shrinks to fit.
			for (int i = 0; i < capStr.Length; i++){
				double leng = dr.bCAD.textLength(capStr[i], PanelDrConst.FONT_NAME, PanelDrConst.FONT_W);
				if (leng > max){
					max = leng;
				}
			}
			return max;
		}
        
		protected internal virtual List<int> createCaption(dr.bCADEditor ctxt, double[] bp, double width)
		{
			List<int> caps = new List<int>();
			string[] capStr = getCaptionString();
			dr.bCAD.setColor(PanelDrConst.MAIN_DRAW_COLOR);
			double prevIt = dr.bCAD.setTextLineWidth(PanelDrConst.FONT_H / 17);
			// Lines stack downward from one font height below bp, as in createEdgeName. The ids
			// are returned ungrouped.
			double[] th_bp = new double[]{bp[0], bp[1] - PanelDrConst.FONT_H, bp[2]};

			for (int i = 0; i < capStr.Length; i++){
				int id = create_bCAD_String(th_bp, capStr[i], width, PanelDrConst.FONT_W, PanelDrConst.FONT_H, 0.2617993877991494, PanelDrConst.FONT_NAME);
				caps.Add(id);
				th_bp[1] -= PanelDrConst.FONT_H;
			}
			dr.bCAD.setTextLineWidth(prevIt);
			return caps;
		}
		
		/// <summary>
		/// Counts how many of the face and back plane materials are present, 0 to 2.
		/// </summary>
		protected internal virtual int getPlaneMaterialCount()
		{
			int count = 0;
			count += (_board.materialFace == null) ? 0 : 1;
			count += (_board.materialBack == null) ? 0 : 1;  
			return count;
		}

		private string getPlaneMaterialName(fo.Material mat, string prefix)
		{
			if (mat == null){
				return string.Empty;
			}
			string matStr = getMaterialName(mat, prefix);
			// Uses the same thickness suffix rule as getMaterialNameWithT.
			if (Math.Abs(mat.m_thickness) > 0.001){
				matStr += " t =" + Round.round(mat.m_thickness, dim.DimensionConst.DimensionPrec, delim, true) + PanelDrawing.PanelDrawing.ID_MM_TABLE;
			}
			return matStr;
		}

		// bp - left-down (out)
		protected internal virtual List<int> createPlaneMaterialCap(double[] bp, double width)
		{
			dr.bCAD.setColor(PanelDrConst.MAIN_DRAW_COLOR);
			double prevIt = dr.bCAD.setTextLineWidth(PanelDrConst.FONT_H / 17);
			// Stacks upward from bp. The back line sits at bp, and the face line sits one FONT_H
			// higher when a back line exists, otherwise at bp.
			double[] th_bp = new double[]{bp[0], bp[1], bp[2]};
			List<int> res = new List<int>();
			if (_board.materialBack != null){
				int id_b = create_bCAD_String(th_bp, getPlaneMaterialName(_board.BackMaterial, PanelDrawing.PanelDrawing.ID_BACK_MAT_TABLE), width, PanelDrConst.FONT_W, PanelDrConst.FONT_H, 0.2617993877991494, PanelDrConst.FONT_NAME);
				th_bp[1] += PanelDrConst.FONT_H;
				res.Add(id_b);
			}
			if (_board.materialFace != null){
				int id_f = create_bCAD_String(th_bp, getPlaneMaterialName(_board.FaceMaterial, PanelDrawing.PanelDrawing.ID_FACE_MAT_TABLE), width, PanelDrConst.FONT_W, PanelDrConst.FONT_H, 0.2617993877991494, PanelDrConst.FONT_NAME);
				res.Add(id_f);
			}
			dr.bCAD.setTextLineWidth(prevIt);
			return res;
		}
		//bp - left-down BOARD LOW down
		protected internal virtual void createEdgeDrawing(dr.bCADEditor ctxt, double[] bp, double scale, bool mainView, bool oneView, bool createSign, dim.DimensionParam dimP, List<int> ms)
		{
			// With no edges nothing is drawn and ms is left untouched.
			if (m_drEdge == null || m_drEdge.Count == 0){
				return;
			}
			dr.bCAD.setLineWidth(PanelDrConst.AUXILIARY_LINE_WIDTH);
			dim.DimensionDraw dD = null;
			if (createSign){
				// The dimension drawer exists only when signs are wanted; otherwise each edge
				// receives null.
				dD = new dim.DimensionDraw(dimP);
			}			
			List<int> cMs = null;
			for (int i = 0; i < m_drEdge.Count; i++){
				cMs = null;
				// In one-view mode every edge is drawn. In two-view mode plane position -1 or 1
				// draws on the main view and 2 on the other view. Each edge uses length
				// m_sizeA*scale.
				if (oneView){
					cMs = m_drEdge[i].draw(ctxt, bp, m_sizeA * scale, mainView, createSign, dD);
				}else{
					int pp = m_drEdge[i].getPlanePosition();
					if (m_drEdge[i].getPlanePosition() == -1 && mainView != false){
						cMs = m_drEdge[i].draw(ctxt, bp, m_sizeA * scale, mainView, createSign, dD);
					}else if (pp == 1 && mainView != false){
						cMs = m_drEdge[i].draw(ctxt, bp, m_sizeA * scale, mainView, createSign, dD);
					}else if (pp == 2 && mainView != true){
						cMs = m_drEdge[i].draw(ctxt, bp, m_sizeA * scale, mainView, createSign, dD);
					}
				}
				// cMs is cleared for each edge, so a skipped edge adds no ids.
				if (cMs != null && cMs.Count > 0){
					ms.AddRange(cMs);
				}
			}
		}

		protected internal virtual int createTextureSign(dr.bCADEditor ctxt, double[] bp, double scale, bool faceView)
		{
			dr.bCAD.setLinePattern(PanelDrConst.SOLID);
			dr.bCAD.setLineWidth(PanelDrConst.AUXILIARY_LINE_WIDTH);
			dr.bCAD.setColor(PanelDrConst.MAIN_DRAW_COLOR);
			double boardAngle = _board.TextureAngle;
			// A NaN texture angle creates nothing and returns -1; the colour and line style have
			// already been set by then.
			if (double.IsNaN(boardAngle)){
				return -1;
			}
			if (!faceView){
				// The back view mirrors the angle as π minus the angle.
				boardAngle = Math.PI - boardAngle;
			}
			int[] mArr = new int[9];
			double lineLeng = 4;
			double gap = 2;
			double shift = 8;
			// Centre of the scaled panel, around which the sign is rotated.
			double[] cBp = new double[]{bp[0] + m_sizeA / 2 * scale, bp[1] + m_sizeB / 2 * scale, bp[2]};
			double[] l_bp = new double[3];
			double[] r_bp = new double[3];
			dr.Tform tf = new dr.Tform();
			tf.rotate(cBp, 0, 0, boardAngle);
			// Draws three rows at centre y −8, 0 and +8. Each row has three 4-unit dashes with
			// 2-unit gaps, spanning x from centre−8 to centre+8 (−8..−4, −2..2, 4..8). These sizes
			// are not multiplied by scale.
			for (int i = 0; i < 3; i++){
				double y_c = cBp[1] + shift * (i - 1);
				for (int j = 0; j < 3; j++){
					l_bp[1] = r_bp[1] = y_c;
					l_bp[0] = cBp[0] - shift + (lineLeng + gap) * j;
					r_bp[0] = l_bp[0] + lineLeng;
					tf.tformVector(l_bp, l_bp, false);
					tf.tformVector(r_bp, r_bp, false);
					// Index i*3+j fills all nine slots, and the nine lines are grouped.
					mArr[i * 3 + j] = dr.bCAD.createLine(l_bp, r_bp);
				}
			}
			return dr.bCAD.makeGroup(mArr);
		}		
	}
}

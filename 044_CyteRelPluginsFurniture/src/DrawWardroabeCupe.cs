/*
 * Builds a complete wardrobe carcass as CAD objects from the WardroabeCupe model given to
 * setWardroabeCupe, plus fasteners from the Binding catalogue given to setBinding.
 * createWardroabeCupe calls createWardroabeCupeObjects, which resets the part counter and the id
 * stream and computes the front offset delta. It then builds the sides and partitions, top and
 * bottom, covers, doors, ribs and back panels, shelves, drawers and finally fasteners, in that
 * order. Every created id is appended to the shared stream ms, which is read back as the result
 * and grouped. The board builder, the board description, the edge creator and the transform are
 * reused by every step, so each step overwrites only the fields it needs and inherits the rest.
 */
using System;
using System.Collections;
using CyteRel.bCAD4;
using drarebex.sys;
using drarebex.util;
using CyteRel.UILibrary;
using SimpleBnd;
using fo;
namespace CyteRel.Plugins.Furniture
{
	
	/// <summary>
	/// Holds one model and one fastener catalogue at a time. setWardroabeCupe must be called before
	/// any create method, because every step reads wCupe directly. A catalogue is needed only for
	/// fasteners; without one the fastener step is skipped.
	/// </summary>
	public class DrawWardroabeCupe
	{
		/// <summary>
		/// Indexes into the three-element coordinate arrays used for every point in this class.
		/// </summary>
		private const int X = 0;
		private const int Y = 1;
		private const int Z = 2;

		/// <summary>
		/// Single board builder reused for every part. Most steps set ObjID to -1 and then call
		/// createBoard, whose returned id is written to ms.
		/// </summary>
		private SmpBoard board;
		/// <summary>
		/// Shared board description. Steps change only some fields, so values such as cnLB, simple,
		/// botNorm and name carry over from the previous board unless a step resets them;
		/// createTopBottom resets the chamfer corner left by createVertBoard.
		/// </summary>
		private SmpBoardData boardData;
		/// <summary>
		/// Collects every created object id as ints in creation order. It is cleared at the start
		/// of createWardroabeCupeObjects and read back at the end, where the byte length divided by
		/// 4 gives the id count.
		/// </summary>
		private global::SupportClass.MemoryStream ms;
		/// <summary>
		/// Working transform handed to bCAD.setTform and used by tformVector to map a local point
		/// into the board frame. Each step resets it with identity() and then applies the rotation
		/// that lays its boards flat, upright or sideways. Angle fasteners also receive it.
		/// </summary>
		private Tform _tf;
		/// <summary>
		/// Produces edge objects for the thickness last passed to setBoardThickness, so every edge
		/// loop first sets the thickness of the board that the edges belong to.
		/// </summary>
		private fo.Edges.EdgeSimple seCreator;
		/// <summary>
		/// Draws fasteners in the binding colour; createSimpleBnd calls it.
		/// </summary>
		private DrawBinding bndDraw;
		private bCADEditor ctxt;
		/// <summary>
		/// Front set-back that is subtracted from depths so covers and overlapping doors fit in
		/// front of the carcass; getDelta sets it before any board is built.
		/// </summary>
		private double delta;
		private double w_r;
		/// <summary>
		/// Running counter appended to part codes by getCode. It is reset to 1 per build and
		/// incremented after each part, except in createShelf, which advances it once by the number
		/// of shelf groups.
		/// </summary>
		private int code;
		
		/// <summary>
		/// Board names and object kinds copied from foStrings; numbered parts append a section,
		/// shelf or door number to them.
		/// </summary>
		private string BOARDLAYER = foStrings.BOARDLAYER;
		private string LEFTVERTNAME = foStrings.LEFTVERTNAME;
		private string RIGHTVERTNAME = foStrings.RIGHTVERTNAME;
		private string VERTSECNAME = foStrings.VERTSECNAME;
		private string BOTTOMNAME = foStrings.BOTTOMNAME;
		private string TOPNAME = foStrings.TOPNAME;
		private string BOTCOVERTNAME = foStrings.BOTCOVERTNAME;
		private string RIBNAME = foStrings.RIBNAME;
		private string SEC_TO_SP = foStrings.SEC_TO_SP;
		private string REARSIDENAME = foStrings.REARSIDENAME;
		private string SHELFNAME = foStrings.SHELFNAME;
		private string DOORNAME = foStrings.DOORNAME;
		private string FACETNAME = foStrings.FACETNAME;
		private string MIRRORNAME = foStrings.MIRRORNAME;
		private string DRAWERFRONTNAME = foStrings.DRAWERFRONTNAME;
		/// <summary>
		/// Model being drawn; null until setWardroabeCupe is called.
		/// </summary>
		private WardroabeCupe wCupe = null;
		/// <summary>
		/// Fastener catalogue; when it is null, createBinding returns without drawing any
		/// fasteners.
		/// </summary>
		private Binding bnd = null;
		private int m_BrdColor = 0;
		private int m_BndColor = 0;
		
		/// <summary>
		/// Creates the reusable helpers for one editor. brdColor becomes the active colour at build
		/// time, bndColor is handed to the fastener drawer, and drawCenter is forwarded to the
		/// board builder's DrawCenterLine.
		/// </summary>
		public DrawWardroabeCupe(bCADEditor ctxt, int brdColor, int bndColor, bool drawCenter)
		{
			this.ctxt = ctxt;
			m_BrdColor = brdColor;
			m_BndColor = bndColor;
			_tf = new Tform();
			boardData = new SmpBoardData();
			board = new SmpBoard(ctxt);
            this.board.DrawCenterLine = drawCenter;
			bndDraw = new DrawBinding(ctxt, m_BndColor);
			ms = new global::SupportClass.MemoryStream();
			seCreator = new fo.Edges.EdgeSimple();
			delta = 0;
			setLanguage();
		}

		private void setLanguage()
		{
		}
		
		public virtual void  setWardroabeCupe(WardroabeCupe wCupe)
		{
			this.wCupe = wCupe;
		}
		
		/// <summary>
		/// Passing null makes later builds skip every fastener.
		/// </summary>
		public virtual void  setBinding(Binding bnd)
		{
			this.bnd = bnd;
		}

        /// <summary>
        /// Each present cover contributes its thickness minus its landing, floored at 0. The larger
        /// of the two contributions is then compared with the door thickness when doors overlap.
        /// Example: topCoverT 18 with topLanding 0 gives 18; botCoverT 16 with botLanding 20 gives
        /// 0; an overlap door 19 thick gives delta = max(18, 19) = 19.
        /// </summary>
        private void getDelta()
        {
            double dtopCover;
            if (wCupe.topCover)
            {
                dtopCover = wCupe.topCoverT - wCupe.topLanding;
                dtopCover = dtopCover > 0 ? dtopCover : 0;
            }
            else
            {
                dtopCover = 0;
            }
            double dbotCover;
            if (wCupe.botCover)
            {
                dbotCover = wCupe.botCoverT - wCupe.botLanding;
                dbotCover = dbotCover > 0 ? dbotCover : 0;
            }
            else
            {
                dbotCover = 0;
            }
            // dtopCover now holds the larger cover contribution, and dbotCover is reused below for
            // the door thickness.
            dtopCover = Math.Max(dtopCover, dbotCover);
            if (wCupe.setDoor && wCupe.doorStyle == WardroabeCupe.OVERLAP)
            {
                dbotCover = wCupe.doorThickness;
            }
            else
            {
                dbotCover = 0;
            }

            delta = Math.Max(dtopCover, dbotCover);
        }
		
		/// <summary>
		/// Returns null for null; otherwise it returns a new Material built from the model's one,
		/// so each board receives its own Material instance.
		/// </summary>
		private fo.Material getMaterial(fo.Material material)
		{
			if (material == null)
				return null;
			else
				return new fo.Material(material);
		}
		
		/// <summary>
		/// Builds the left and right sides and, when there are at least two sections, one partition
		/// between each pair of neighbouring sections. Every vertical board is placed in a frame
		/// rotated a quarter turn about Y around the base point. aSize runs along the depth and
		/// bSize along the height. The right side and the extra partitions reuse the board set up
		/// for the first one.
		/// </summary>
		private void  createVertBoard(double[] bp)
		{		
			
			// pt receives the transformed insertion point, while pt1 is the point computed in
			// carcass coordinates before tformVector maps it.
			double[] pt = new double[]{bp[X], bp[Y], bp[Z]};
			double[] pt1 = new double[]{bp[X], bp[Y], bp[Z]};
			
			_tf.identity();
			_tf.rotate(pt1, 0, Math.PI / 2, 0);				
			bCAD.setTform(_tf);
						
			double boardOneSide, boardOneSide1;
			int edgesNumber = 4;
			double boardL;
			// Example: with cupeD 600, a 4 mm full back panel and delta 19, the side depth is 600
			// - 4 - 19 = 577.
			boardOneSide = wCupe.cupeD;
			boardOneSide1 = wCupe.cupeH;
			
			// A single full back panel sits behind the sides, so its thickness is taken off their
			// depth and added to their Z. Back panels per section and the no-panel case need no
			// allowance, and a negative thickness is clamped to 0.
			if (wCupe.bySection || !wCupe.create_back_Panel)
				boardL = 0;
			else
				boardL = wCupe.r_t;
			boardL = boardL > 0 ? boardL : 0;
			
			boardOneSide -= boardL;
            boardOneSide -= delta;
			// A floor or ceiling of the full-width style (it spans cupeW in createTopBottom)
			// carries the sides or covers them, so the side height loses that board's thickness.
			if (wCupe.create_floor && wCupe.bottomStyle == WardroabeCupe.FLOOR_ABOVE)
				boardOneSide1 -= wCupe.botThickness;
			if (wCupe.create_ceiling && wCupe.topStyle == WardroabeCupe.CEILING_ABOVE)
				boardOneSide1 -= wCupe.topThickness;	
			// A missing floor, or a bottom facet above 0.1 under a floor that is not full width,
			// chamfers the lower corner by botFacet in both directions. That adds a fifth edge to
			// the outline.
			if (!wCupe.create_floor || (wCupe.botFacet > 0 && Math.Abs(wCupe.botFacet) > 0.1 && wCupe.bottomStyle != WardroabeCupe.FLOOR_ABOVE))
			{
				boardData.cnLB.ObjState = Corner.stateChamfer;
				boardData.cnLB.ChamferH = wCupe.botFacet;
				boardData.cnLB.ChamferV = wCupe.botFacet;
				edgesNumber = 5;
			}
                        
			boardData.aSize = boardOneSide;	
			boardData.bSize = boardOneSide1;
			boardData.botNorm = true;
			boardData.materialBack = getMaterial(wCupe.backMaterial);
			boardData.materialFace = getMaterial(wCupe.faceMaterial);
			boardData.materialCore = getMaterial(wCupe.material);
			boardData.simple = true;
			boardData.textureAngle = FurUtil.getRealTexture(wCupe.texture, boardOneSide, boardOneSide1);
			boardData.thickness = wCupe.thickness;

			// Every edge first gets the edge material, then the mask clears the material of edges
			// that are not wanted. Bit 1 controls seO[0], and bits 4, 16 and 64 control the last
			// three edges. With five edges, bit 2 controls the chamfer edge seO[1] and bit 4 moves
			// on to seO[2]; with four edges, bit 4 controls seO[1].
			fo.Edge[] seO = new fo.Edge[edgesNumber];
			seCreator.setBoardThickness(wCupe.thickness);
			for (int i = 0; i < edgesNumber; i++)
			{
				seO[i] = seCreator.getEdge();
				seO[i]._material = getMaterial(wCupe.edgeMaterial);
				seO[i].material_type = wCupe.m_eMatType;
			}

            if ((wCupe.korp_vert_edges & 1) == 0)
            {
                seO[0]._material = null;
                seO[0].material_type = 0;
            }

            if ((wCupe.korp_vert_edges & 2) == 0 && boardData.cnLB.ObjState == Corner.stateChamfer)
            {
                seO[1]._material = null;
                seO[1].material_type = 0;
            }

            if ((wCupe.korp_vert_edges & 4) == 0)
            {
                seO[edgesNumber - 3]._material = null;
                seO[edgesNumber - 3].material_type = 0;
            }

            if ((wCupe.korp_vert_edges & 16) == 0)
            {
                seO[edgesNumber - 2]._material = null;
                seO[edgesNumber - 2].material_type = 0;
            }

            if ((wCupe.korp_vert_edges & 64) == 0)
            {
                seO[edgesNumber - 1]._material = null;
                seO[edgesNumber - 1].material_type = 0;
            }

			int[] ids = new int[1];
			
			// The left side is offset in X by its own thickness, raised by the floor thickness
			// when the floor is full width, and moved toward the front by the back-panel
			// allowance.
			pt1[0] += wCupe.thickness;
			if (wCupe.bottomStyle == WardroabeCupe.FLOOR_ABOVE)
				pt1[1] += wCupe.botThickness;
			pt1[2] += boardL;
			
			_tf.tformVector(pt, pt1);						
			boardData.botNorm = true;
			boardData.name = LEFTVERTNAME;
			// The left side takes the current counter value, and the counter moves on for the next
			// part.
			boardData.code = getCode(wCupe.code, code++);
			// The right side below reuses this data and these edges, changing only ObjID, botNorm,
			// name and code on the builder itself.
			board.setSmpBoardData(boardData);;
			board.setEdges(seO);
			ids[0] = board.createBoard(pt);
			ms.WriteInt(ids[0]);

			// The X offset grows by cupeW - thickness, so for cupeW 1200 and thickness 18 the
			// right side's point moves from bp+18 to bp+1200, its own thickness in from the right
			// edge as the left one is.
			pt1[0] += wCupe.cupeW - wCupe.thickness;
			_tf.tformVector(pt, pt1);			
			board.ObjID = - 1;
			board.botNorm = false;
			board.setName(RIGHTVERTNAME);
			board.Code = getCode(wCupe.code, code++);
			ids[0] = board.createBoard(pt);
			ms.WriteInt(ids[0]);
			
			// One section needs no partition. The check also stops _sec[0] being read when no
			// sections are defined.
			if (wCupe._sec == null || wCupe._sec.Length < 2)
				return ;
			
			// The first partition is offset like the sides: left side thickness plus the first
			// section width plus its own thickness.
			pt1[X] = bp[X]+wCupe.thickness+wCupe.vertThickness+wCupe._sec[0].width;
			pt1[Y] = bp[Y];
			pt1[Z] = bp[Z]+boardL;
			
			// Partitions keep the side height computed above. With a below-style floor they start
			// at floorLevel and lose that much height; with a full-width floor they start on top
			// of it.
			if (wCupe.create_floor)
			{
				if (wCupe.bottomStyle == WardroabeCupe.FLOOR_BELOW)
				{
					boardOneSide1 -= wCupe.floorLevel;
					pt1[Y] += wCupe.floorLevel;
				}
				else
				if (wCupe.bottomStyle == WardroabeCupe.FLOOR_ABOVE)
					pt1[Y] += wCupe.botThickness;
			}
			if (wCupe.create_ceiling && wCupe.topStyle == WardroabeCupe.CEILING_BELOW)
				boardOneSide1 -= wCupe.topThickness;
			// Partitions are made shallower than the sides by secDelta.
			boardOneSide -= wCupe.secDelta;
			
			boardData.aSize = boardOneSide;
			boardData.bSize = boardOneSide1;
			boardData.textureAngle = FurUtil.getRealTexture(wCupe.secTexture, boardOneSide, boardOneSide1);
			// Partitions use the model's vertical-board materials, texture and thickness instead
			// of the side values.
			boardData.materialBack = getMaterial(wCupe.backMaterialVert);
			boardData.materialFace = getMaterial(wCupe.faceMaterialVert);
			boardData.materialCore = getMaterial(wCupe.materialVert);
			boardData.simple = true;
			boardData.textureAngle = FurUtil.getRealTexture(wCupe.secTexture, boardOneSide, boardOneSide1);
			boardData.thickness = wCupe.vertThickness;
			boardData.code = getCode(wCupe.code, code++);
			
			// Standing on a floor that is not per section, the partition needs no chamfer, so the
			// corner is reset and four edges are used. Otherwise the chamfer state from the sides
			// is kept.
			if (wCupe.create_floor && wCupe.bottomStyle != WardroabeCupe.FLOOR_IN_SECTION)
			{
				boardData.cnLB.ObjState = Corner.stateSimple;
				edgesNumber = 4;
			}

			seO = null;
			seO = new fo.Edge[edgesNumber];
			seCreator.setBoardThickness(wCupe.vertThickness);
			for (int i = 0; i < edgesNumber; i++)
			{
				seO[i] = seCreator.getEdge();
				seO[i]._material = getMaterial(wCupe.edgeMaterialVert);
				seO[i].material_type = wCupe.m_eMatVertType;
			}
			
			// The partition mask section_edges maps its bits to edges in the same way as the side
			// mask.
			if ((wCupe.section_edges & 1) == 0)
			{
				seO[0]._material = null;
				seO[0].material_type = 0;
			}

			if (boardData.cnLB.ObjState == Corner.stateChamfer && (wCupe.korp_vert_edges & 2) == 0)
			{
				seO[1]._material = null;
				seO[1].material_type = 0;
			}

			if ((wCupe.section_edges & 4) == 0)
			{
				seO[edgesNumber - 3]._material = null;
				seO[edgesNumber - 3].material_type = 0;
			}

			if ((wCupe.section_edges & 16) == 0)
			{
				seO[edgesNumber - 2]._material = null;
				seO[edgesNumber - 2].material_type = 0;
			}

			if ((wCupe.section_edges & 64) == 0)
			{
				seO[edgesNumber - 1]._material = null;
				seO[edgesNumber - 1].material_type = 0;
			}
			_tf.tformVector(pt, pt1);
			board.setSmpBoardData(boardData);
			board.setEdges(seO);
			board.ObjID = - 1;
			ids[0] = board.createBoard(pt);
			// The first partition gets object kind VERTSECNAME+"1"; the copies below are numbered
			// 2, 3 and on.
			bCAD.setObjectKind(ids[0], VERTSECNAME+"1");
			ms.WriteInt(ids[0]);
			// This makes pt and pt1 equal, so each translation in the loop moves only along X by
			// the next step.
			FurUtil.copy_vect(pt, pt1, 0, 0);
			int[] ids1 = new int[1];
			// The loop runs from index 1 to Length-2, so with 4 sections it adds 2 copies to the
			// partition built above, giving 3 partitions in all.
			for (int i = 1; i < wCupe._sec.Length - 1; i++)
			{				
				pt[0] += wCupe._sec[i].width + wCupe.vertThickness;
				// Each copy is taken from the previous partition. ids is then switched to the new
				// copy, so the steps add up across sections.
				bCAD.translate(ids, ids1, true, pt1, pt);				
				FurUtil.setSameObjectCommentName(ctxt, ids1[0], VERTSECNAME+(i + 1));				
				ms.WriteInt(ids1[0]);
				ids[0] = ids1[0];				
				FurUtil.copy_vect(pt1, pt, 0, 0);
			}
		}
		
		/// <summary>
		/// Builds the floor and then the ceiling, lying flat after a quarter turn about X.
		/// Full-width styles span cupeW. The others fit between the sides (cupeW - 2 × thickness).
		/// A floor in FLOOR_IN_SECTION style, or a ceiling whose topStyle is 3, becomes one board
		/// per section, each one section wide.
		/// </summary>
		private void  createTopBottom(double[] bp)
		{
			double[] pt = new double[]{bp[X], bp[Y], bp[Z]};
			double[] pt1 = new double[]{bp[X], bp[Y], bp[Z]};

			_tf.identity();                
			_tf.rotate(pt1, - Math.PI / 2, 0, 0);
                        

			bCAD.setTform(_tf);
			
			double oneSide;
			double boardL;
			double boardOneSide;
			double boardOneSide1;
			
			boardOneSide1 = wCupe.cupeD;
			
			if (wCupe.bySection || !wCupe.create_back_Panel)
				boardL = 0;
			else
				boardL = wCupe.r_t;
			boardL = boardL > 0 ? boardL : 0;
			
			// Depth is the carcass depth less the back-panel allowance and delta, matching the
			// sides.
			boardOneSide1 -= boardL + delta;
			
			// Clears the chamfer corner that createVertBoard may have left in the shared data.
			boardData.cnLB.ObjState = Corner.stateSimple;
			oneSide = wCupe.botThickness;
			pt1[Z] += boardL;
			boardData.materialBack = getMaterial(wCupe.backBotMaterial);
			boardData.materialFace = getMaterial(wCupe.faceBotMaterial);
			boardData.materialCore = getMaterial(wCupe.botMaterial);
			boardData.botNorm = false;
			boardData.simple = true;
			boardData.thickness = wCupe.botThickness;
			
			// A full-width floor is inserted one board thickness above the base point and spans
			// the full width.
			if (wCupe.bottomStyle == WardroabeCupe.FLOOR_ABOVE)
			{
				pt1[Y] += oneSide;
				boardOneSide = wCupe.cupeW;
				boardData.aSize = boardOneSide;
				boardData.bSize = boardOneSide1;
			}
			else
			{
				boardOneSide = wCupe.cupeW - 2 * wCupe.thickness;
				// The floor is made shallower by botLanding when the bottom cover is taller than
				// the space under the floor board. Example: floorLevel 100 and botThickness 18
				// leave 82; a 100-high cover exceeds that, so the floor is shortened.
				if (wCupe.botCover && wCupe.botCoverH > wCupe.floorLevel - oneSide)
					boardOneSide1 -= wCupe.botLanding;
				pt1[X] += wCupe.thickness;
				pt1[Y] += wCupe.floorLevel;
				boardData.aSize = boardOneSide;
				boardData.bSize = boardOneSide1;
			}

			fo.Edge[] seO = new fo.Edge[4];
			seCreator.setBoardThickness(oneSide);
			for (int i = 0; i < 4; i++)
			{
				seO[i] = seCreator.getEdge();
				seO[i]._material = getMaterial(wCupe.edgeBotMaterial);
				seO[i].material_type = wCupe.m_eMatBotType;
			}
			
			// For floor, ceiling and cover boards, mask bits 1, 4, 16 and 64 clear the edges
			// seO[0] to seO[3] in order.
			if ((wCupe.bottom_cover_edges & 1) == 0)
			{
				seO[0]._material = null;
				seO[0].material_type = 0;
			}
			
			if ((wCupe.bottom_cover_edges & 4) == 0)
			{
				seO[1]._material = null;
				seO[1].material_type = 0;
			}
			
			if ((wCupe.bottom_cover_edges & 16) == 0)
			{
				seO[2]._material = null;
				seO[2].material_type = 0;
			}
			
			if ((wCupe.bottom_cover_edges & 64) == 0)
			{
				seO[3]._material = null;
				seO[3].material_type = 0;
			}
			
			board.setEdges(seO);

			// Nothing is built without create_floor. The per-section branch still computes the
			// texture from the full-width sizes while aSize takes each section's width.
			if (wCupe.create_floor)
				if (wCupe.bottomStyle != WardroabeCupe.FLOOR_IN_SECTION)
				{
					boardData.name = BOTTOMNAME.Trim();
					boardData.code = getCode(wCupe.code, code++);
					boardData.textureAngle = FurUtil.getRealTexture(wCupe.botTexture, boardOneSide, boardOneSide1);
					board.setSmpBoardData(boardData);
					_tf.tformVector(pt, pt1);
					board.ObjID = - 1;
					int id = board.createBoard(pt);
					ms.WriteInt(id);
				}
				else
				{
					for (int i = 0; i < wCupe._sec.Length; i++)
					{
						boardData.code = getCode(wCupe.code, code++);
						boardData.aSize = wCupe._sec[i].width;
						boardData.textureAngle = FurUtil.getRealTexture(wCupe.botTexture, boardOneSide, boardOneSide1);
						board.setSmpBoardData(boardData);
						_tf.tformVector(pt, pt1);
						board.ObjID = - 1;
						int id = board.createBoard(pt);
						bCAD.setObjectKind(id, BOTTOMNAME+(i + 1));
						ms.WriteInt(id);
						// Steps to the next section past one partition.
						pt1[X] += wCupe._sec[i].width + wCupe.vertThickness;
					}
				}

			// The ceiling is placed at the top of the carcass, and its depth is recomputed from
			// scratch instead of reusing the floor's landing adjustment.
			pt1[Y] = bp[Y] + wCupe.cupeH;
			oneSide = wCupe.topThickness;
			boardOneSide1 = wCupe.cupeD - boardL - delta;
			if (wCupe.topStyle == WardroabeCupe.CEILING_ABOVE)
			{
				boardOneSide = wCupe.cupeW;
				pt1[X] = bp[X];
			}
			else
			{
				boardOneSide = wCupe.cupeW - 2 * wCupe.thickness;
				pt1[X] = bp[X] + wCupe.thickness;
			}

			// An overhang above 0.1 lengthens the ceiling forward, so 577 becomes 597 with a 20
			// overhang. Otherwise, a top cover under a ceiling that is not full width shortens it
			// by topLanding.
			if (wCupe.topCoverOverhang > 0.1)
			{
			    boardOneSide1 += wCupe.topCoverOverhang;
			}
			else
			if (wCupe.topCover &&  wCupe.topStyle != WardroabeCupe.CEILING_ABOVE)
			{
			    boardOneSide1 -= wCupe.topLanding;
			}

			boardData.aSize = boardOneSide;
			boardData.bSize = boardOneSide1;
			boardData.botNorm = true;

			boardData.materialBack = getMaterial(wCupe.backMaterialTop);
			boardData.materialFace = getMaterial(wCupe.faceMaterialTop);
			boardData.materialCore = getMaterial(wCupe.materialTop);
			boardData.simple = true;
			boardData.thickness = oneSide;
			seCreator.setBoardThickness(oneSide);
			// Refills the four entries of the array used for the floor with ceiling edges.
			for (int i = 0; i < 4; i++)
			{
				seO[i] = seCreator.getEdge();
				seO[i]._material = getMaterial(wCupe.edgeMaterialTop);
				seO[i].material_type = wCupe.m_eMatTopType;
			}
			
			if ((wCupe.top_cover_edges & 1) == 0)
			{
				seO[0]._material = null;
				seO[0].material_type = 0;
			}
			
			if ((wCupe.top_cover_edges & 4) == 0)
			{
				seO[1]._material = null;
				seO[1].material_type = 0;
			}
			
			if ((wCupe.top_cover_edges & 16) == 0)
			{
				seO[2]._material = null;
				seO[2].material_type = 0;
			}
			
			if ((wCupe.top_cover_edges & 64) == 0)
			{
				seO[3]._material = null;
                seO[3].material_type = 0;
			}
			
			board.setEdges(seO);

			// A topStyle of 3 gives per-section ceilings; any other value gives one board.
			if (wCupe.create_ceiling)
				if (wCupe.topStyle != 3)
				{
					boardData.code = getCode(wCupe.code, code++);
					boardData.name = TOPNAME.Trim();
					boardData.textureAngle = FurUtil.getRealTexture(wCupe.topTexture, boardOneSide, boardOneSide1);
					board.setSmpBoardData(boardData);
					_tf.tformVector(pt, pt1);
					board.ObjID = - 1;
					int id = board.createBoard(pt);
					ms.WriteInt(id);
				}
				else
				{
					for (int i = 0; i < wCupe._sec.Length; i++)
					{
						boardData.code = getCode(wCupe.code, code++);
						boardData.aSize = wCupe._sec[i].width;
						boardData.textureAngle = FurUtil.getRealTexture(wCupe.topTexture, boardOneSide, boardOneSide1);
						board.setSmpBoardData(boardData);
						_tf.tformVector(pt, pt1);
						board.ObjID = - 1;
						int id = board.createBoard(pt);
						bCAD.setObjectKind(id, TOPNAME+(i + 1));
						ms.WriteInt(id);
						pt1[X] += wCupe._sec[i].width + wCupe.vertThickness;
					}
				}
		}
		
		/// <summary>
		/// Builds the bottom cover and then the top cover as upright boards facing the front, with
		/// no rotation. Each one stands at the front of the carcass less delta and its landing. A
		/// cover with a landing above 0.1 sits between the sides. Otherwise it spans the full
		/// width, or is inset by door_deltawall on both sides when doors overlap.
		/// </summary>
		private void  createCover(double[] bp)
		{
			double[] pt = new double[]{bp[X], bp[Y], bp[Z]};
			
			_tf.identity();
			bCAD.setTform(_tf);			

			double boardOneSide = wCupe.cupeW;
			double boardOneSide1 = wCupe.botCoverH;
			int edgesNumber = 4;
			
			if (wCupe.botCover)
			{
				// Example: cupeD 600, delta 19 and botLanding 0 place the cover at Z = bp + 581.
				pt[Z] += wCupe.cupeD - delta - wCupe.botLanding;
				if (wCupe.botLanding > 0.1)
				{
					pt[X] += wCupe.thickness;
					boardOneSide = wCupe.cupeW - 2 * wCupe.thickness;
					// A landed bottom cover sits on a full-width floor, so it is raised by the
					// floor thickness.
					if (wCupe.create_floor && wCupe.bottomStyle == WardroabeCupe.FLOOR_ABOVE)
						pt[Y] += wCupe.botThickness;
				}
				else
                    if (wCupe.setDoor && wCupe.doorStyle == WardroabeCupe.OVERLAP)
                    {
                        // Without a landing, overlapping doors narrow the cover by door_deltawall
                        // on each side, so it lines up with the doors.
                        pt[X] += wCupe.door_deltawall;
                        boardOneSide = wCupe.cupeW - 2 * wCupe.door_deltawall;
                    }

                boardData.aSize = boardOneSide;
				boardData.bSize = boardOneSide1;
				boardData.botNorm = true;
				boardData.materialBack = getMaterial(wCupe.backBotCoverMaterial);
				boardData.materialFace = getMaterial(wCupe.faceBotCoverMaterial);
				boardData.materialCore = getMaterial(wCupe.botCoverMaterial);
				boardData.simple = true;
				boardData.textureAngle = FurUtil.getRealTexture(wCupe.botCoverTexture, boardOneSide, boardOneSide1);
				boardData.thickness = wCupe.botCoverT;

				fo.Edge[] seO = new fo.Edge[4];
				seCreator.setBoardThickness(wCupe.botCoverT);
				// edgesNumber stays 4 here and matches the array length.
				for (int i = 0; i < edgesNumber; i++)
				{
					seO[i] = seCreator.getEdge();
					seO[i]._material = getMaterial(wCupe.edgeBotCoverMaterial);
					seO[i].material_type = wCupe.m_eMatBotCoverType;
				}
				
				if ((wCupe.botCoverEdges & 1) == 0)
				{
					seO[0]._material = null;
					seO[0].material_type = 0;
				}
				
				if ((wCupe.botCoverEdges & 4) == 0)
				{
					seO[1]._material = null;
					seO[1].material_type = 0;
				}
				
				if ((wCupe.botCoverEdges & 16) == 0)
				{
					seO[2]._material = null;
					seO[2].material_type = 0;
				}
				
				if ((wCupe.botCoverEdges & 64) == 0)
				{
					seO[3]._material = null;
					seO[3].material_type = 0;
				}
				
				boardData.name = BOTCOVERTNAME;
				boardData.code = getCode(wCupe.code, code++);
				board.setSmpBoardData(boardData);
				board.setEdges(seO);
				board.ObjID = - 1;
				int id = board.createBoard(pt);
				ms.WriteInt(id);
			}
			
			if (wCupe.topCover)
			{
				boardOneSide1 = wCupe.topCoverH;				
				// The top cover hangs down from the top of the carcass by its own height.
				pt[Y] = bp[Y] + wCupe.cupeH - boardOneSide1;
				pt[X] = bp[X];
				pt[Z] = bp[Z] + wCupe.cupeD - delta - wCupe.topLanding;
				
				// An overhanging ceiling lies above the cover, so the cover drops by the ceiling
				// thickness.
				if (wCupe.create_ceiling && wCupe.topCoverOverhang > 0)
                    pt[Y] -= wCupe.topThickness;

				// A landed cover between the sides drops under a full-width ceiling only when
				// there is no overhang, because the overhang case was already lowered above.
				if (wCupe.topLanding > 0.1)
				{
					pt[X] += wCupe.thickness;
					boardOneSide = wCupe.cupeW - 2 * wCupe.thickness;
					if (wCupe.create_ceiling && wCupe.topStyle == WardroabeCupe.CEILING_ABOVE && wCupe.topCoverOverhang <= 0.1)
						pt[Y] -= wCupe.topThickness;
				}
				else
                    if (wCupe.setDoor && wCupe.doorStyle == WardroabeCupe.OVERLAP)
                    {
                        pt[X] += wCupe.door_deltawall;
                        boardOneSide = wCupe.cupeW - 2 * wCupe.door_deltawall;
                    }

                boardData.aSize = boardOneSide;
				boardData.bSize = boardOneSide1;
				boardData.botNorm = true;
				boardData.materialBack = getMaterial(wCupe.backTopCoverMaterial);
				boardData.materialFace = getMaterial(wCupe.faceTopCoverMaterial);
				boardData.materialCore = getMaterial(wCupe.topCoverMaterial);
				boardData.simple = true;
				boardData.textureAngle = FurUtil.getRealTexture(wCupe.topCoverTexture, boardOneSide, boardOneSide1);
				boardData.thickness = wCupe.topCoverT;

				fo.Edge[] seO = new fo.Edge[4];
				seCreator.setBoardThickness(wCupe.topCoverT);
				for (int i = 0; i < edgesNumber; i++)
				{
					seO[i] = seCreator.getEdge();
					seO[i]._material = getMaterial(wCupe.edgeTopCoverMaterial);
					seO[i].material_type = wCupe.m_eMatTopCoverType;
				}
				
				if ((wCupe.topCoverEdges & 1) == 0)
				{
					seO[0]._material = null;
					seO[0].material_type = 0;
				}
				
				if ((wCupe.topCoverEdges & 4) == 0)
				{
					seO[1]._material = null;
					seO[1].material_type = 0;
				}
				
				if ((wCupe.topCoverEdges & 16) == 0)
				{
					seO[2]._material = null;
					seO[2].material_type = 0;
				}
				
				if ((wCupe.topCoverEdges & 64) == 0)
				{
					seO[3]._material = null;
					seO[3].material_type = 0;
				}
				
				boardData.name = foStrings.TOPCOVERTNAME;
				boardData.code = getCode(wCupe.code, code++);
				board.setSmpBoardData(boardData);
				board.setEdges(seO);
				board.ObjID = - 1;
				int id = board.createBoard(pt);
				ms.WriteInt(id);
			}
		}
		
		/// <summary>
		/// First builds the ribs of each section, then the back panel, either as one board for the
		/// whole carcass or as one or more boards per section. Everything stands upright with no
		/// rotation, and X advances section by section past the partitions.
		/// </summary>
		private void  createRearSide(double[] bp)
		{			
			double[] pt = new double[]{bp[X], bp[Y], bp[Z]};
			double[] pt1 = new double[]{bp[X], bp[Y], bp[Z]};
			
			_tf.identity();
			bCAD.setTform(_tf);
                        
			// Same back-panel allowance as for the sides, so ribs stand in front of a single full
			// back panel.
			double dZ;
			if (wCupe.bySection || !wCupe.create_back_Panel)
				dZ = 0;
			else
				dZ = wCupe.r_t;
			dZ = dZ > 0 ? dZ : 0;

			fo.Edge[] seO = new fo.Edge[4];
			
			// These two flags are set once and apply to every rib and panel built below.
			boardData.botNorm = true;
			boardData.simple = true;
			pt[X] += wCupe.thickness;
			int i;
			// The loop body is only the following if/else; a section without ribs just advances X.
			for (i = 0; i < wCupe._sec.Length; i++)
			
			    if (wCupe._sec[i].rib == null || wCupe._sec[i].rib.Length == 0)
					pt[X] += wCupe.vertThickness + wCupe._sec[i].width;
			    else
			    {
			        boardData.aSize = wCupe._sec[i].width;			        
			        for (int j = 0; j < wCupe._sec[i].rib.Length; j++)
			        {
			            boardData.bSize = wCupe._sec[i].rib[j].width;
			            boardData.materialBack = getMaterial(wCupe._sec[i].rib[j].backMaterial);
			            boardData.materialFace = getMaterial(wCupe._sec[i].rib[j].faceMaterial);			        
			            boardData.materialCore = getMaterial(wCupe._sec[i].rib[j].material);			        
			            boardData.textureAngle = FurUtil.getRealTexture(wCupe._sec[i].rib[j].texture, boardData.aSize, boardData.bSize);
			            boardData.thickness = wCupe._sec[i].rib[j].thickness;
			            // Rib and section numbers are zero-based in the model, so they are shown
			            // plus one: the first rib of the second section is named
			            // RIBNAME+"1"+SEC_TO_SP+"2".
			            boardData.name = RIBNAME+(wCupe._sec[i].rib[j].number+1)+SEC_TO_SP+(wCupe._sec[i].number+1);
			            boardData.code = getCode(wCupe.code, code++);
			            seCreator.setBoardThickness(wCupe._sec[i].rib[j].thickness);
			            for (int k = 0; k < 4; k++)
			            {
				            seO[k] = seCreator.getEdge();
				            seO[k]._material = getMaterial(wCupe._sec[i].rib[j].edgeMaterial);
				            seO[k].material_type = wCupe._sec[i].rib[j].m_eMatType;
			            }
                        if ((wCupe._sec[i].rib[j].edge & 1) == 0)
                        {
                            seO[0]._material = null;
                            seO[0].material_type = 0;
                        }
                        if ((wCupe._sec[i].rib[j].edge & 4) == 0)
                        {
                            seO[1]._material = null;
                            seO[1].material_type = 0;
                        }
                        if ((wCupe._sec[i].rib[j].edge & 16) == 0)
                        {
                            seO[2]._material = null;
                            seO[2].material_type = 0;
                        }
                        if ((wCupe._sec[i].rib[j].edge & 64) == 0)
                        {
                            seO[3]._material = null;
                            seO[3].material_type = 0;
                        }
			            // A rib stands at its landing in front of the allowance, at its own height
			            // above the floor level when a floor exists.
			            pt[Z] = bp[Z] + wCupe._sec[i].rib[j].landing + dZ;
			            pt[Y] = bp[Y] + wCupe._sec[i].rib[j].height;
			            if (wCupe.create_floor)
				            pt[Y] += wCupe.floorLevel;
			            board.setSmpBoardData(boardData);
			            board.setEdges(seO);
			            board.ObjID = - 1;
			            int id = board.createBoard(pt);
			            ms.WriteInt(id);
			        }    
			        pt[X] += wCupe.vertThickness + wCupe._sec[i].width;
			    }    
			// Ribs are built even without a back panel; only the panel boards are skipped.
			if (!wCupe.create_back_Panel)
				return ;

			boardData.botNorm = true;
			boardData.materialBack = getMaterial(wCupe.backR_mat);
			boardData.materialFace = getMaterial(wCupe.faceR_mat);
			boardData.materialCore = getMaterial(wCupe.r_mat);
			// Back panels carry no texture direction, and all four of their edges get the edge
			// material with no mask.
			boardData.textureAngle = BoardObject.TEXTURENONE;
			boardData.thickness = wCupe.r_t;			
			seCreator.setBoardThickness(wCupe.r_t);
			for (i = 0; i < 4; i++)
			{
				seO[i] = seCreator.getEdge();
				seO[i]._material = getMaterial(wCupe.edgeR_mat);
				seO[i].material_type = wCupe.m_eR_MatType;
			}
			board.setEdges(seO);
			pt[X] = bp[X];
			pt[Y] = bp[Y];
			pt[Z] = bp[Z] + (wCupe.bySection ? wCupe.r_landing : 0);

			if (!wCupe.bySection)
			{
				// Example for a floor that is not full width: floorLevel 100 and botThickness 18
				// start the panel at 82, the floor board's underside, with height cupeH - 82.
				// Without a floor it starts at botFacet instead.
				boardData.aSize = wCupe.cupeW;
				boardData.bSize = wCupe.cupeH;
				if (!wCupe.create_floor)
				{
					pt[Y] += wCupe.botFacet;
					boardData.bSize -= wCupe.botFacet;
				}
				else
				if (wCupe.bottomStyle != WardroabeCupe.FLOOR_ABOVE)
				{
					pt[Y] += wCupe.floorLevel - wCupe.botThickness;
					boardData.bSize -= wCupe.floorLevel - wCupe.botThickness;
				}
				boardData.name = REARSIDENAME.Trim();
				boardData.code = getCode(wCupe.code, code++);
				board.setSmpBoardData(boardData);
				board.ObjID = - 1;
				int id = board.createBoard(pt);
				ms.WriteInt(id);
			}
			else
			{
				// Panels per section start at the floor top (floorLevel, or botThickness for a
				// full-width floor), or at botFacet with no floor. With a floor, the start drops
				// by r_delta_horiz so the panel reaches into it.
				double x = wCupe.create_floor ? wCupe.floorLevel : wCupe.botFacet;
				pt[X] += wCupe.thickness;
				if (wCupe.create_floor && wCupe.bottomStyle == WardroabeCupe.FLOOR_ABOVE)
					x = wCupe.botThickness;
				pt[Y] += x - (wCupe.create_floor ? wCupe.r_delta_horiz : 0);
				pt1[Z] = bp[Z] + wCupe.r_landing;

				for (i = 0; i < wCupe._sec.Length; i++)
				{
					int index = 1;
					// Each panel is wider than its section by r_delta_side on both sides and
					// shifted left by that amount; a 500 section with 5 gives a 510 board starting
					// 5 left of the section.
					boardData.aSize = wCupe._sec[i].width + 2 * wCupe.r_delta_side;
					pt1[X] = pt[X] - wCupe.r_delta_side;
					pt1[Y] = pt[Y];
					// Example with floor and ceiling, floor not full width: cupeH 2000,
					// topThickness 18, r_delta_horiz 5 and floorLevel 100 give 2000 - 18 + 10 -
					// 100 = 1892.
					if (wCupe.create_floor && wCupe.create_ceiling)
					{
						boardData.bSize = wCupe.cupeH - wCupe.topThickness + 2 * wCupe.r_delta_horiz;
						if (wCupe.bottomStyle == WardroabeCupe.FLOOR_ABOVE)
							boardData.bSize -= wCupe.botThickness;
						else
							boardData.bSize -= wCupe.floorLevel;
					}
					else
					{
						boardData.bSize = wCupe.cupeH;
						if (wCupe.create_ceiling)
							boardData.bSize -= wCupe.topThickness - wCupe.r_delta_horiz;
						if (wCupe.create_floor)
							boardData.bSize -= ((wCupe.bottomStyle == WardroabeCupe.FLOOR_ABOVE ? wCupe.botThickness : wCupe.floorLevel) - wCupe.r_delta_horiz);
						else
							boardData.bSize -= wCupe.botFacet;
					}
					// With byRib, the panel is split at the ribs: one piece below the first rib,
					// one between each pair of ribs, and a last piece above the last rib, which is
					// built after this block. index numbers the pieces within the section.
					if (wCupe.byRib && wCupe._sec[i].rib != null && wCupe._sec[i].rib.Length > 0)
					{
						// The full-height figure is cut to end at the first rib, adding back the
						// floor and ceiling amounts it had subtracted. In the example above, a
						// first rib at height 800 gives 800 + 2 × 5 = 810.
						boardData.bSize -= (wCupe.cupeH - wCupe._sec[i].rib[0].height);
						if (wCupe.create_floor)
							boardData.bSize += wCupe.floorLevel;
						if (wCupe.create_ceiling)
							boardData.bSize += wCupe.topThickness;
						else
							boardData.bSize += wCupe.r_delta_horiz;
						// Pieces with no positive height are skipped, and index advances only for
						// pieces that are created.
						if (boardData.bSize > 0)
						{
							boardData.name = REARSIDENAME+index+SEC_TO_SP+(wCupe._sec[i].number+1);
							boardData.code = getCode(wCupe.code, code++);
							board.setSmpBoardData(boardData);
							board.ObjID = - 1;
							int id = board.createBoard(pt1);
							ms.WriteInt(id);
							++index;
						}
						for (int j = 1; j < wCupe._sec[i].rib.Length; j++)
						{
							// A middle piece starts at the top of the previous rib (height plus
							// width) less r_delta_horiz. Example: rib 0 at 800 with width 16 and
							// rib 1 at 1400 give a start of 811 above the floor and a height of
							// 584 + 10 = 594.
							pt1[Y] = bp[Y] + wCupe._sec[i].rib[j - 1].height + wCupe._sec[i].rib[j - 1].width - wCupe.r_delta_horiz;
							if (wCupe.create_floor)
								pt1[Y] += wCupe.floorLevel;
							boardData.bSize = wCupe._sec[i].rib[j].height - wCupe._sec[i].rib[j - 1].height - wCupe._sec[i].rib[j - 1].width;
							boardData.bSize += 2 * wCupe.r_delta_horiz;
							if (boardData.bSize > 0)
							{
								boardData.name = REARSIDENAME+index+SEC_TO_SP+(wCupe._sec[i].number+1);
								boardData.code = getCode(wCupe.code, code++);
								board.setSmpBoardData(boardData);
								board.ObjID = - 1;
								int id = board.createBoard(pt1);
								ms.WriteInt(id);
								++index;
							}
						}
						// Only the height of the last piece, above the last rib, is set here; the
						// common block below creates it.
						int j2 = wCupe._sec[i].rib.Length;
						pt1[Y] = bp[Y] + wCupe._sec[i].rib[j2 - 1].height + wCupe._sec[i].rib[j2 - 1].width - wCupe.r_delta_horiz;
						if (wCupe.create_floor)
							pt1[Y] += wCupe.floorLevel;
						boardData.bSize = wCupe.cupeH - wCupe._sec[i].rib[j2 - 1].height - wCupe._sec[i].rib[j2 - 1].width + wCupe.r_delta_horiz;
						if (wCupe.create_ceiling)
							boardData.bSize += wCupe.r_delta_horiz - wCupe.topThickness;

						if (wCupe.create_floor)
							boardData.bSize -= wCupe.floorLevel;
					}
					// Advancing pt here does not move the current panel, whose point pt1 was fixed
					// at the top of the loop.
					pt[X] += wCupe.vertThickness + wCupe._sec[i].width;
					// Creates the whole-section panel, or the last piece above the last rib when
					// splitting by ribs.
					if (boardData.bSize > 0)
					{
						boardData.name = REARSIDENAME+index+SEC_TO_SP+(wCupe._sec[i].number+1);
						boardData.code = getCode(wCupe.code, code++);
						board.setSmpBoardData(boardData);
						board.ObjID = - 1;
						int id = board.createBoard(pt1);
						ms.WriteInt(id);
					}
				}
			}
		}
		
		/// <summary>
		/// Builds every shelf lying flat, section by section. Each shelf's name and code come from
		/// the group numbers of getShelfNumber, so shelves that compare equal share a number and a
		/// code.
		/// </summary>
		private void  createShelf(double[] bp)
		{
			double[] pt = new double[]{bp[X], bp[Y], bp[Z]};
			double[] pt1 = new double[]{bp[X], bp[Y], bp[Z]};

			_tf.identity();                       
			_tf.rotate(pt1, - Math.PI / 2, 0, 0);
                        
			bCAD.setTform(_tf);
			int shelfIndex = 0;
			fo.Edge[] seO = new fo.Edge[4];
			double deltaZ;
			// Unlike the sides, shelves clear the back panel whenever one exists, adding r_landing
			// for panels per section.
			if (wCupe.create_back_Panel) 
			{
			    deltaZ = wCupe.r_t;
			    if (wCupe.bySection)
			        deltaZ += wCupe.r_landing;
			}
			else
			    deltaZ = 0;
			
			deltaZ = deltaZ > 0 ? deltaZ : 0;
			    
            // Shelves start shelf_gap in from the left side's inner face and sit on the floor top.
            pt1[X] += wCupe.thickness + wCupe.shelf_gap;
			if (wCupe.create_floor)
				if (wCupe.bottomStyle == WardroabeCupe.FLOOR_ABOVE)
					pt1[Y] += wCupe.botThickness;
				else
					pt1[Y] += wCupe.floorLevel;
			pt1[Z] += deltaZ;
			// indexes[k] is the group of the k-th shelf in the same section-then-shelf order,
			// which shelfIndex walks through in step.
			int[] indexes = getShelfNumber();
			
			boardData.botNorm = false;
			
			for (int i = 0; i < wCupe._sec.Length; i++)
			{
				if (wCupe._sec[i].shelf != null && wCupe._sec[i].shelf.Length > 0)
				{
					for (int j = 0; j < wCupe._sec[i].shelf.Length; j++)
					{
						boardData.aSize = wCupe._sec[i].shelf[j]._width;
						boardData.bSize = wCupe._sec[i].shelf[j]._depth;
						boardData.materialBack = getMaterial(wCupe._sec[i].shelf[j].backMaterial);
						boardData.materialFace = getMaterial(wCupe._sec[i].shelf[j].faceMaterial);
						boardData.materialCore = getMaterial(wCupe._sec[i].shelf[j].material);
						boardData.textureAngle = FurUtil.getRealTexture(wCupe._sec[i].shelf[j]._texture, boardData.aSize, boardData.bSize);
						boardData.thickness = wCupe._sec[i].shelf[j]._thickness;
						boardData.name = SHELFNAME+indexes[shelfIndex];
						// Group g takes code counter + g - 1 without changing the counter.
						// Example: counter 9 and groups 1, 2, 1 give codes 009, 010, 009, and the
						// counter then becomes 11.
						boardData.code = getCode(wCupe.code, code + indexes[shelfIndex] - 1);
						++shelfIndex;
						seCreator.setBoardThickness(wCupe._sec[i].shelf[j]._thickness);
						for (int k = 0; k < 4; k++)
						{
							seO[k] = seCreator.getEdge();
							seO[k]._material = getMaterial(wCupe._sec[i].shelf[j].edgeMaterial);
							seO[k].material_type = wCupe._sec[i].shelf[j]._eMatType;
						}
						
						if ((wCupe._sec[i].shelf[j].edge & 1) == 0)
						{
							seO[0]._material = null;
							seO[0].material_type = 0;
						}
						
						if ((wCupe._sec[i].shelf[j].edge & 4) == 0)
						{
							seO[1]._material = null;
							seO[1].material_type = 0;
						}
						
						if ((wCupe._sec[i].shelf[j].edge & 16) == 0)
						{
							seO[2]._material = null;
							seO[2].material_type = 0;
						}
						
						if ((wCupe._sec[i].shelf[j].edge & 64) == 0)
						{
							seO[3]._material = null;
							seO[3].material_type = 0;
						}
						
						board.setSmpBoardData(boardData);
						board.setEdges(seO);
						pt[0] = pt1[0];
						// The shelf point is raised by its height plus half its thickness and
						// moved toward the front by _rearDelta. It is then transformed in place.
						pt[1] = pt1[1]+wCupe._sec[i].shelf[j]._height + wCupe._sec[i].shelf[j]._thickness / 2;
						pt[2] = pt1[2]+wCupe._sec[i].shelf[j]._rearDelta;
						_tf.tformVector(pt, pt);
						board.ObjID = - 1;
						int id = board.createBoard(pt);
						ms.WriteInt(id);
					}
				}
				// Advances to the next section even when it has no shelves.
				pt1[X] += wCupe._sec[i].width + wCupe.vertThickness;
			}
			// indexes is null when there are no shelves, and then the counter stays unchanged.
			if (indexes != null)
			{
				int groups = 0;
				for (int i = 0; i < indexes.Length; i++)
					groups = Math.Max(groups, indexes[i]);
				code += groups;
			}
		}
		
		/// <summary>
		/// Builds one drawer box from five boards: the front, back, left and right walls and the
		/// bottom. They are grouped under DRAWERNAME+number, and only the group id goes to ms. bp
		/// is the front's outer face corner; the box extends backward by d_depth.
		/// </summary>
		private void  createSingleDrawer(double[] bp, DrawerFur drawer, int number)
		{
			double[] pt = new double[]{bp[X], bp[Y], bp[Z]};
			double[] pt1 = new double[]{bp[X], bp[Y], bp[Z]};
                                    
			// Holds the five board ids in the order front, back, left, right, bottom.
			int[] ids = new int[5];
			
			_tf.identity();
			bCAD.setTform(_tf);			
			
			fo.Edge[] seO = new fo.Edge[4];
			seCreator.setBoardThickness(drawer.f_thickness);
			for (int i = 0; i < 4; i++)
			{
				seO[i] = seCreator.getEdge();
				seO[i]._material = getMaterial(drawer.edgeF_material);
				seO[i].material_type = drawer.m_eMatFaceType;
			}
			
			if ((drawer.f_edge & 1) == 0)
			{
				seO[0]._material = null;
				seO[0].material_type = 0;
			}
			
			if ((drawer.f_edge & 4) == 0)
			{
				seO[1]._material = null;
				seO[1].material_type = 0;
			}
			
			if ((drawer.f_edge & 16) == 0)
			{
				seO[2]._material = null;
				seO[2].material_type = 0;
			}
			
			if ((drawer.f_edge & 64) == 0)
			{
				seO[3]._material = null;
				seO[3].material_type = 0;
			}
			
			boardData.aSize = drawer.f_width;
			boardData.bSize = drawer.f_height;
			boardData.materialBack = getMaterial(drawer.backF_material);
			boardData.materialFace = getMaterial(drawer.faceF_material);
			boardData.materialCore = getMaterial(drawer.f_material);
			boardData.simple = true;
			boardData.botNorm = true;
			boardData.textureAngle = drawer.f_texture;
			boardData.thickness = drawer.f_thickness;
			boardData.name = DRAWERFRONTNAME+number;
			boardData.code = getCode(wCupe.code, code++);
			board.setSmpBoardData(boardData);
			board.setEdges(seO);
			
			// The front is moved back by its thickness, so its outer face is at bp's Z.
			pt[Z] -= drawer.f_thickness;
			board.ObjID = - 1;
			ids[0] = board.createBoard(pt);
			
			seCreator.setBoardThickness(drawer.b_wallthickness);
			for (int i = 0; i < 4; i++)
			{
				seO[i] = seCreator.getEdge();
				seO[i]._material = getMaterial(drawer.edgeB_wallmaterial);
				seO[i].material_type = drawer.m_eMatWallType;
			}
			
			if ((drawer.b_backedge & 1) == 0)
			{
				seO[0]._material = null;
				seO[0].material_type = 0;
			}
			
			if ((drawer.b_backedge & 4) == 0)
			{
				seO[1]._material = null;
				seO[1].material_type = 0;
			}
			
			if ((drawer.b_backedge & 16) == 0)
			{
				seO[2]._material = null;
				seO[2].material_type = 0;
			}
			
			if ((drawer.b_backedge & 64) == 0)
			{
				seO[3]._material = null;
				seO[3].material_type = 0;
			}
			
			// The back wall fits between the side walls: b_width - 2 × wall thickness wide. It
			// sits on the drawer bottom at the full drawer depth.
			boardData.aSize = drawer.b_width - 2 * drawer.b_wallthickness;
			boardData.bSize = drawer.b_height;
			boardData.botNorm = false;
			boardData.materialBack = getMaterial(drawer.backB_wallmaterial);
			boardData.materialFace = getMaterial(drawer.faceB_wallmaterial);
			boardData.materialCore = getMaterial(drawer.b_wallmaterial);
			boardData.simple = true;
			boardData.textureAngle = FurUtil.getRealTexture(drawer.b_walltexture, boardData.aSize, boardData.bSize);
			boardData.thickness = drawer.b_wallthickness;
			boardData.name = foStrings.DRAWERBACKNAME+number;
			boardData.code = getCode(wCupe.code, code++);
			board.setSmpBoardData(boardData);
			board.setEdges(seO);
			pt[X] = bp[X] + drawer.d_deltaside + drawer.b_wallthickness;
			pt[Y] = bp[Y] + drawer.d_deltadown + drawer.b_botthickness;
			pt[Z] = bp[Z] - drawer.d_depth;
			board.ObjID = - 1;
			ids[1] = board.createBoard(pt);
			
			// Side walls are turned a quarter turn about Y around bp. The transform was identity
			// at this point, so only this rotation applies.
			_tf.rotate(bp, 0, Math.PI / 2, 0);			
			bCAD.setTform(_tf);
			
			pt1[X] = bp[X] + drawer.d_deltaside + drawer.b_wallthickness;
			pt1[Y] = bp[Y] + drawer.d_deltadown + drawer.b_botthickness;
			pt1[Z] = bp[Z] - drawer.d_depth;
			
			_tf.tformVector(pt, pt1);
			
			// Every edge entry is assigned in both branches, so nothing carries over from the back
			// wall's edges.
			if ((drawer.b_walledge & 1) == 0)
			{
				seO[0]._material = null;
				seO[0].material_type = 0;
			}
			else
			{
				seO[0]._material = getMaterial(drawer.edgeB_wallmaterial);
				seO[0].material_type = drawer.m_eMatWallType;
			}
			
			if ((drawer.b_walledge & 4) == 0)
			{
				seO[1]._material = null;
				seO[1].material_type = 0;
			}
			else
			{
				seO[1]._material = getMaterial(drawer.edgeB_wallmaterial);
				seO[1].material_type = drawer.m_eMatWallType;
			}
			
			if ((drawer.b_walledge & 16) == 0)
			{
				seO[2]._material = null;
				seO[2].material_type = 0;
			}
			else
			{
				seO[2]._material = getMaterial(drawer.edgeB_wallmaterial);
				seO[2].material_type = drawer.m_eMatWallType;
			}
			
			if ((drawer.b_walledge & 64) == 0)
			{
				seO[3]._material = null;
				seO[3].material_type = 0;
			}
			else
			{
				seO[3]._material = getMaterial(drawer.edgeB_wallmaterial);
				seO[3].material_type = drawer.m_eMatWallType;
			}
			
			// Side walls run from the back to just behind the front, and keep b_height from the
			// back wall.
			boardData.aSize = drawer.d_depth - drawer.f_thickness;
			boardData.textureAngle = FurUtil.getRealTexture(drawer.b_walltexture, boardData.aSize, boardData.bSize);
			boardData.botNorm = true;
			boardData.name = foStrings.DRAWERLEFTNAME+number;
			boardData.code = getCode(wCupe.code, code++);
			board.setSmpBoardData(boardData);
			board.setEdges(seO);
			board.ObjID = - 1;
			ids[2] = board.createBoard(pt);
			// The right wall's point is b_width from the drawer's left offset, while the left one
			// is one wall thickness in, matching how vertical boards are offset by their own
			// thickness.
			pt1[X] = bp[X] + drawer.b_width + drawer.d_deltaside;
			_tf.tformVector(pt, pt1);
			boardData.botNorm = false;
			boardData.name = foStrings.DRAWERRIGHTNAME+number;
			boardData.code = getCode(wCupe.code, code++);
			board.setSmpBoardData(boardData);
			board.ObjID = - 1;
			ids[3] = board.createBoard(pt);

			// The bottom is laid flat with a quarter turn about X, and the transform is reset
			// first so the side rotation does not add up.
			_tf.identity();			
			_tf.rotate(pt1, - Math.PI / 2, 0, 0);
			bCAD.setTform(_tf);
			
			pt1[X] = bp[X] + drawer.d_deltaside;
			pt1[Y] = bp[Y] + drawer.d_deltadown + drawer.b_botthickness;
			pt1[Z] = bp[Z] - drawer.d_depth;
			seCreator.setBoardThickness(drawer.b_botthickness);
			for (int i = 0; i < 4; i++)
			{
				seO[i] = seCreator.getEdge();
				seO[i]._material = getMaterial(drawer.edgeB_botmaterial);
				seO[i].material_type = drawer.m_eMatBotType;
			}
			
			if ((drawer.b_botedge & 1) == 0)
			{
				seO[0]._material = null;
				seO[0].material_type = 0;
			}
			
			if ((drawer.b_botedge & 4) == 0)
			{
				seO[1]._material = null;
				seO[1].material_type = 0;
			}
			
			if ((drawer.b_botedge & 16) == 0)
			{
				seO[2]._material = null;
				seO[2].material_type = 0;
			}
			
			if ((drawer.b_botedge & 64) == 0)
			{
				seO[3]._material = null;
				seO[3].material_type = 0;
			}
			
			// The bottom spans the full box width and the depth behind the front.
			boardData.aSize = drawer.b_width;
			boardData.bSize = drawer.d_depth - drawer.f_thickness;
			boardData.botNorm = false;
			boardData.materialBack = getMaterial(drawer.backB_botmaterial);
			boardData.materialFace = getMaterial(drawer.faceB_botmaterial);
			boardData.materialCore = getMaterial(drawer.b_botmaterial);
			boardData.simple = true;
			boardData.textureAngle = FurUtil.getRealTexture(drawer.b_bottexture, boardData.aSize, boardData.bSize);
			boardData.thickness = drawer.b_botthickness;
			boardData.name = foStrings.DRAWERBOTTOMNAME+number;
			boardData.code = getCode(wCupe.code, code++);
			board.setSmpBoardData(boardData);
			board.setEdges(seO);
			_tf.tformVector(pt, pt1);
			board.ObjID = - 1;
			ids[4] = board.createBoard(pt);

			// Groups the five boards so the drawer is one object in ms.
			int id = bCAD.makeGroup(ids);
			bCAD.setObjectKind(id, foStrings.DRAWERNAME+number);
			ms.WriteInt(id);				
		}

		/// <summary>
		/// Places every drawer of every section, starting from the inner face of the left side at
		/// the carcass front less delta. With several sections it also deducts secDelta, the depth
		/// that partitions lose. Each drawer is offset by its deltawall, height and deltaSec, and
		/// number counts drawers across all sections.
		/// </summary>
		private void  createDrawer(double[] bp)
		{
			double[] pt = new double[]{bp[X], bp[Y], bp[Z]};
			double[] pt1 = new double[]{bp[X], bp[Y], bp[Z]};
			int number = 1;
						
			pt1[X] += wCupe.thickness;
			pt1[Z] += wCupe.cupeD - delta;
			if (wCupe._sec.Length > 1)
			    pt1[Z] -= wCupe.secDelta;
			    
			// Drawer heights are measured from the floor top: botThickness for a full-width floor,
			// floorLevel otherwise.
			if (wCupe.create_floor)
				if (wCupe.bottomStyle == WardroabeCupe.FLOOR_ABOVE)
					pt1[Y] += wCupe.botThickness;
				else
					pt1[Y] += wCupe.floorLevel;
			if (wCupe._sec == null || wCupe._sec.Length == 0)
				return ;
			
			for (int i = 0; i < wCupe._sec.Length; i++)
			{				
				if (wCupe._sec[i].drawer != null && wCupe._sec[i].drawer.Length > 0)				
				{
					for (int j = 0; j < wCupe._sec[i].drawer.Length; j++)
					{
						pt[X] = pt1[X] + wCupe._sec[i].drawer[j].deltawall;
						pt[Y] = pt1[Y] + wCupe._sec[i].drawer[j].height;
						pt[Z] = pt1[Z] - wCupe._sec[i].drawer[j].deltaSec;

						createSingleDrawer(pt, wCupe._sec[i].drawer[j], number++);
					}
				}				
				// Steps past the section and its partition whether or not it held drawers.
				pt1[X] += wCupe.vertThickness + wCupe._sec[i].width;
			}
		}
		
		/// <summary>
		/// Draws one door at bp with no rotation, using the model's door materials and edge mask. A
		/// door with setMirror also gets a mirror board on its front face, inset by the four mirror
		/// margins and trimmed with a slanted edge on all four sides.
		/// </summary>
		private void  createSimpleDoor(double[] bp, DoorFur door, int number)
		{
			_tf.identity();
			bCAD.setTform(_tf);			

			fo.Edge[] seO = new fo.Edge[4];
			
			boardData.aSize = door.width;
			boardData.bSize = door.height;
			boardData.botNorm = true;
			boardData.materialBack = getMaterial(wCupe.backDoorMaterial);
			boardData.materialFace = getMaterial(wCupe.faceDoorMaterial);
			boardData.materialCore = getMaterial(wCupe.doorMaterial);
			boardData.simple = true;
			boardData.textureAngle = FurUtil.getRealTexture(wCupe.doorTexture, boardData.aSize, boardData.bSize);
			boardData.thickness = wCupe.doorThickness;
			seCreator.setBoardThickness(wCupe.doorThickness);
			for (int i = 0; i < 4; i++)
			{
				seO[i] = seCreator.getEdge();
				seO[i]._material = getMaterial(wCupe.edgeDoorMaterial);
				seO[i].material_type = wCupe.m_eMatDoorType;
			}
			
			if ((wCupe.door_edges & 1) == 0)
			{
				seO[0]._material = null;
				seO[0].material_type = 0;
			}
			
			if ((wCupe.door_edges & 4) == 0)
			{
				seO[1]._material = null;
				seO[1].material_type = 0;
			}
			
			if ((wCupe.door_edges & 16) == 0)
			{
				seO[2]._material = null;
				seO[2].material_type = 0;
			}
			
			if ((wCupe.door_edges & 64) == 0)
			{
				seO[3]._material = null;
				seO[3].material_type = 0;
			}
			
			boardData.name = DOORNAME + number;
			boardData.code = getCode(wCupe.code, code++);
			board.setSmpBoardData(boardData);
			board.setEdges(seO);
			board.ObjID = - 1;
			int id = board.createBoard(bp);			
			ms.WriteInt(id);
			if (door.setMirror)
			{
				// The mirror sits on the door's front face (Z + doorThickness), offset by the left
				// and bottom margins.
				double[] pt = new double[]{bp[X]+door.mirror_left, bp[Y]+door.mirror_down, bp[Z]+wCupe.doorThickness};

				// One slanted edge is set from the facet sizes and named FACETNAME + t + "x" + s;
				// for t 10 and s 5 the name ends in "10x5".
				fo.Edges.IEdge eS = new fo.Edges.EdgeLSlant().getEdgeForParameters();
				eS.setParameters(new double[]{door.mirror_facet_s,door.mirror_facet_t});
				eS.Name = FACETNAME + door.mirror_facet_t + 'x' + door.mirror_facet_s;
				eS.setBoardThickness(door.mirror_thickness);
				fo.Edge edge = eS.getEdge();
				// This edge material is assigned without getMaterial, and the four mirror edges
				// are made as copies of this single edge.
				edge._material = wCupe.edgeMaterialMirror;
				edge.material_type = wCupe.m_eMatMirrorType;

                for (int i = 0; i < 4; i++)
					seO[i] = new fo.Edge(edge);
				
				// Example: a 500 wide door with left and right margins of 60 gives a 380 wide
				// mirror.
				boardData.aSize = door.width - door.mirror_left - door.mirror_right;
				boardData.bSize = door.height - door.mirror_up - door.mirror_down;
				boardData.botNorm = true;
				boardData.materialBack = getMaterial(wCupe.backMaterialMirror);
				boardData.materialFace = getMaterial(wCupe.faceMaterialMirror);
				boardData.materialCore = getMaterial(wCupe.materialMirror);
				boardData.simple = false;
				boardData.textureAngle = BoardObject.TEXTURENONE;
				boardData.thickness = door.mirror_thickness;
				boardData.name = MIRRORNAME + number;
				boardData.code = getCode(wCupe.code, code++);
				board.setSmpBoardData(boardData);
				board.setEdges(seO);
				board.ObjID = - 1;
				id = board.createBoard(pt);				
				ms.WriteInt(id);
			}
		}
		
		/// <summary>
		/// Splits door indexes into two rows: row 0 holds doors placed from the left, one per
		/// section; row 1 holds the extra doors placed from the right. With doorCount ≤ secCount,
		/// row 0 is 0 to doorCount-1 and row 1 is empty. With exactly twice as many doors, row 0
		/// holds the even indexes and row 1 the odd ones.
		/// </summary>
		private int[][] createDoorNumber(int doorCount,int secCount)
		{
		    int[][] indexes;
		    if (doorCount <= secCount)
		    {
		        indexes = new int[2][];
		        indexes[0] = new int[doorCount];
		        indexes[1] = new int[0];    
		        for (int i = 0; i < doorCount; i++)
		            indexes[0][i] = i;		        
		    }
		    else
		    if (doorCount == 2 * secCount)
		    {
		        indexes = new int[2][];
		        indexes[0] = new int[secCount];
		        indexes[1] = new int[secCount];    
		        for (int i = 0; i < secCount; i++)
		        {
		            indexes[0][i] = i * 2;
		            indexes[1][i] = i * 2 + 1;
		        }
		    }
		    else
		    {
		        // Mixed case, traced for 5 doors and 3 sections: row 1 gets 2 slots. The first
		        // loop sets row 0 to {0}, the second makes it {0, 1, 3}, and the third fills row 1
		        // with {2, 4}. Section 0 therefore gets door 0, section 1 doors 1 and 2, and
		        // section 2 doors 3 and 4.
		        indexes = new int[2][];
		        indexes[0] = new int[secCount];
		        indexes[1] = new int[doorCount - secCount];    
		        for (int i = 0; i < (secCount - indexes[1].Length); i++)
		            indexes[0][i] = i;		        
		        for (int i = (secCount - indexes[1].Length); i < secCount; i++)
		            indexes[0][i] = 2 * i -indexes[0][secCount - indexes[1].Length - 1] - 1;		        
		        for (int i = (secCount - indexes[1].Length); i < secCount; i++)
		            indexes[1][i - secCount + indexes[1].Length] = 2 * i - indexes[0][secCount - indexes[1].Length - 1];		        
		    }		    
		    return indexes;
		}
		
		/// <summary>
		/// Places doors by style. Overlap doors sit in front of the carcass. Sliders are set back
		/// and staggered in depth. Any other style puts the doors inside the carcass. Overlap and
		/// inside styles both split the doors into a left row and a right row with
		/// createDoorNumber.
		/// </summary>
		private void  createDoor(double[] bp)
		{
		    if (wCupe.setDoor && wCupe.door != null && wCupe.door.Length!=0)
		    {		        
		        // Doors start at doorLevel above the base and at the carcass front less delta.
		        double[] pt = new double[]{bp[X], bp[Y] + wCupe.doorLevel, bp[Z] + wCupe.cupeD - delta};
		        int i;
                if (wCupe.doorStyle == WardroabeCupe.OVERLAP)
                    {
                        int[][] doorIndexes = createDoorNumber(wCupe.door.Length,wCupe._sec.Length);
                        pt[X] = bp[X] + wCupe.door_deltawall;

                        for (i = 0; i < doorIndexes[0].Length; i++)
                        {
                            // When the last door overall is in row 0 and row 1 is empty, it is
                            // aligned to the right edge: cupeW 1200, door_deltawall 2 and width
                            // 598 give X = 600.
                            if (doorIndexes[0][i] + 1 == wCupe.door.Length && doorIndexes[1].Length == 0)
                                pt[X] = bp[X]+wCupe.cupeW - wCupe.door_deltawall-wCupe.door[doorIndexes[0][i]].width;
    						createSimpleDoor(pt,wCupe.door[doorIndexes[0][i]], doorIndexes[0][i] + 1);		
                            // After the first door, X jumps to the middle of the first partition
                            // plus half the door gap. With thickness 18, section 582, partition 16
                            // and door_s 3 that is 18 + 582 + 8 + 1.5 = 609.5. Later doors add a
                            // section width plus a partition.
                            if (i == 0)
                                pt[X] = bp[X]+wCupe.thickness + wCupe._sec[i].width + wCupe.vertThickness/2.0+wCupe.door_s/2.0;
                            else
                                pt[X] += wCupe._sec[i].width + wCupe.vertThickness;
                        }
                     
                        int j = 0;
                        
                        // Row 1 is placed from right to left. Its last door is aligned to the
                        // right edge, and the next ends at the middle of the last partition less
                        // half the gap. After each door, X is moved to that door's right edge, so
                        // earlier doors step left by a section width, a partition and their own
                        // width.
                        for (i = doorIndexes[1].Length - 1; i > -1; i--)
                        {                            
					        if (i == doorIndexes[1].Length - 1)
                                pt[X] = bp[X] + wCupe.cupeW - wCupe.door_deltawall - wCupe.door[doorIndexes[1][i]].width;
                            else
                            if (i == doorIndexes[1].Length - 2)
                            {
                                j = wCupe._sec.Length - 1;
                                pt[X] = bp[X] + wCupe.cupeW - wCupe.thickness - wCupe._sec[j--].width - wCupe.vertThickness/2.0 - wCupe.door_s/2.0;
                                pt[X] -= wCupe.door[doorIndexes[1][i]].width;
                            }    
                            else
                                pt[X] -= wCupe._sec[j--].width + wCupe.vertThickness + wCupe.door[doorIndexes[1][i]].width;
    						createSimpleDoor(pt,wCupe.door[doorIndexes[1][i]], doorIndexes[1][i] + 1);
					        pt[X] += wCupe.door[doorIndexes[1][i]].width;
                        }
                    }
					else
                    if (wCupe.doorStyle == WardroabeCupe.SLIDER)
                    {
                        // Sliders start at the left side's inner face and are set back by the door
                        // gap plus one door thickness.
                        pt[X] = bp[X] + wCupe.thickness;
					    pt[Z] -= wCupe.door_s+ wCupe.doorThickness;

                        double hard = 0;
                        for (i = 0; i < wCupe.door.Length; i++)
                            hard += wCupe.door[i].width;
                        
                        // hard is the overlap shared by neighbouring sliders. Two 600 doors in an
                        // inner width of 1100 (cupeW 1136, sides 18) give (1200 - 1100) / 1 = 100,
                        // so the second door starts 500 to the right.
                        hard = (hard - wCupe.cupeW+2*wCupe.thickness)/(wCupe.door.Length - 1);

                        createSimpleDoor(pt, wCupe.door[0], 1);
                        int direct = -1;
                        for (i = 1; i < wCupe.door.Length; i++)
    					{
                            // direct flips sign each time, so the doors alternate between the
                            // first plane and one door_deltawall toward the front.
                            direct *= -1;   
					        pt[X] += wCupe.door[i].width - hard;
                            
                            pt[Z] += wCupe.door_deltawall*direct;    
						    createSimpleDoor(pt, wCupe.door[i], i + 1);
					    }
                    }
					else
					{                        
                        int[][] doorIndexes = createDoorNumber(wCupe.door.Length,wCupe._sec.Length);
                        // Inside doors start door_deltawall in from the left side and are set back
                        // by their thickness, so their front face is flush with the carcass front
                        // less delta.
                        pt[X] = bp[X] + wCupe.thickness + wCupe.door_deltawall;
					    pt[Z] -= wCupe.doorThickness;

                        for (i = 0; i < doorIndexes[0].Length; i++)
                        {
                            if (doorIndexes[0][i] + 1 == wCupe.door.Length && doorIndexes[1].Length == 0)
                                pt[X] = bp[X]+wCupe.cupeW - wCupe.thickness - wCupe.door_deltawall - wCupe.door[doorIndexes[0][i]].width;
    						createSimpleDoor(pt,wCupe.door[doorIndexes[0][i]], doorIndexes[0][i] + 1);
					        pt[X] += wCupe._sec[i].width + wCupe.vertThickness;
                        }
                     
					    // Row 1 is filled from the right side's inner face, stepping left one
					    // section and partition per door, starting from the last section.
					    int j = wCupe._sec.Length - 1;
                        pt[X] = bp[X]+wCupe.cupeW - wCupe.thickness - wCupe.door_deltawall;
                        for (i = doorIndexes[1].Length - 1; i > -1; i--)
                        {                            
					        pt[X] -= wCupe.door[doorIndexes[1][i]].width;
    						createSimpleDoor(pt,wCupe.door[doorIndexes[1][i]], doorIndexes[1][i] + 1);
					        pt[X] -= wCupe._sec[j--].width+wCupe.vertThickness;
					        pt[X] += wCupe.door[doorIndexes[1][i]].width;
                        }
					}
		    }
		}
		
		/// <summary>
		/// Numbers shelves so that shelves comparing equal under ShelfFur.equals share a group. It
		/// builds a flat list of (traversal index, shelf) pairs. It then repeatedly takes the first
		/// remaining pair as a new group and removes every later pair that equals it. Shelves A, B,
		/// A' with A' equal to A give {1, 2, 1}. The result is null when there are no shelves.
		/// </summary>
		private int[] getShelfNumber()
		{
			ArrayList shelfAL = ArrayList.Synchronized(new ArrayList(10));
			int shelfCount = 0;
            int i;
			for (i = 0; i < wCupe._sec.Length; i++)
			{
				if (wCupe._sec[i].shelf != null && wCupe._sec[i].shelf.Length > 0)
				{
					for (int j = 0; j < wCupe._sec[i].shelf.Length; j++)
					{
						// Pairs are stored flat, so pair k is at positions 2k and 2k+1.
						shelfAL.Add(shelfCount);
						shelfAL.Add(wCupe._sec[i].shelf[j]);
						++shelfCount;
					}
				}
			}
			if (shelfAL.Count == 0)
				return null;
			int[] result = new int[shelfAL.Count / 2];
			int group = 0;
			// Every pass removes at least the first pair, so the loop ends once all shelves are
			// grouped.
			while (shelfAL.Count > 0)
			{
				++group;
				result[(int) shelfAL[0]] = group;
				ShelfFur shelfFur = (ShelfFur) shelfAL[1];
				shelfAL.RemoveAt(0);
				shelfAL.RemoveAt(0);
				int size = shelfAL.Count / 2;
				for (i = 0; i < size; i++)
				{
					// After removing a matching pair, size and i are both decreased, so the pair
					// that moved into this slot is also checked.
					if (shelfFur.equals((ShelfFur) shelfAL[i * 2 + 1]))
					{
						result[(int) shelfAL[i * 2]] = group;
						shelfAL.RemoveAt(i * 2);
						shelfAL.RemoveAt(i * 2);
						size--;
						i--;
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Each fastener group (shelves, ribs, covers, drawers) can have a main fastener, used when
		/// both its type and index are not -1, and a dowel, used when its dowel index is not -1.
		/// Case and partition fasteners are always attempted, and createCaseBinding checks its own
		/// settings. The transform is reset so fasteners use plain carcass coordinates.
		/// </summary>
		private void  createBinding(double[] bp)
		{
			if (bnd == null)
				return ;

			// create bindings for shelf			
			_tf.identity();			
			bCAD.setTform(_tf);			
			if (wCupe.shelfBnd.bindingType != - 1 && wCupe.shelfBnd.bindingIndex != - 1)
				createShelfBinding(bp, wCupe.shelfBnd.bindingPos, wCupe.shelfBnd.bindingType, wCupe.shelfBnd.bindingIndex, wCupe.shelfBnd.dimensionTypeBnd);
			if (wCupe.shelfBnd.dowelIndex != - 1)
				createShelfBinding(bp, wCupe.shelfBnd.dowelPos, SimpleBinding.DOWEL, wCupe.shelfBnd.dowelIndex, wCupe.shelfBnd.dimensionTypeDowel);
			
			// create bindings for rib
			if (wCupe.ribBnd.bindingType != - 1 && wCupe.ribBnd.bindingIndex != - 1)
				createRibBinding(bp, wCupe.ribBnd.bindingPos, wCupe.ribBnd.bindingType, wCupe.ribBnd.bindingIndex, wCupe.ribBnd.dimensionTypeBnd);
			if (wCupe.ribBnd.dowelIndex != - 1)
				createRibBinding(bp, wCupe.ribBnd.dowelPos, SimpleBinding.DOWEL, wCupe.ribBnd.dowelIndex, wCupe.ribBnd.dimensionTypeDowel);
			
			// create bindings for cover
			if (wCupe.coverBnd.bindingType != - 1 && wCupe.coverBnd.bindingIndex != - 1)
				createCoverBinding(bp, wCupe.coverBnd.bindingPos, wCupe.coverBnd.bindingType, wCupe.coverBnd.bindingIndex, wCupe.coverBnd.dimensionTypeBnd, true);
			if (wCupe.coverBnd.dowelIndex != - 1)
				createCoverBinding(bp, wCupe.coverBnd.dowelPos, SimpleBinding.DOWEL, wCupe.coverBnd.dowelIndex, wCupe.coverBnd.dimensionTypeDowel, false);
			
			// create bindings for case and partitions
			createCaseBinding(bp);
			
			// create bindings for drawer
			if (wCupe.drawerBnd.bindingType != - 1 && wCupe.drawerBnd.bindingIndex != - 1)
				createDrawerBinding(bp, wCupe.drawerBnd.bindingPos, wCupe.drawerBnd.bindingType, wCupe.drawerBnd.bindingIndex, wCupe.drawerBnd.dimensionTypeBnd);
			if (wCupe.drawerBnd.dowelIndex != - 1)
				createDrawerBinding(bp, wCupe.drawerBnd.dowelPos, SimpleBinding.DOWEL, wCupe.drawerBnd.dowelIndex, wCupe.drawerBnd.dimensionTypeDowel);
		}
		
		/// <summary>
		/// Puts one fastener at each end of every shelf, into the wall on the left and the wall on
		/// the right of its section. The first pair is created, and every other shelf gets copies
		/// of that pair translated to its position. The whole set is then copied along Z for each
		/// extra entry of bindingPos, and every id is passed on to ms.
		/// </summary>
		private void  createShelfBinding(double[] bp, double[] bindingPos, int type, int index, int dimStyle)
		{
			double[] pt = new double[]{bp[X], bp[Y], bp[Z]};
			double[] pt1 = new double[]{bp[X], bp[Y], bp[Z]};
			double[] pt2 = new double[]{bp[X], bp[Y], bp[Z]};
			double[] pt3 = new double[]{bp[X], bp[Y], bp[Z]};
		    double[] pt4 = new double[]{bp[X], bp[Y], bp[Z]};
			var msBind = new global::SupportClass.MemoryStream();
			int begDir = 0;
			int endDir = 0;
			int[] ids = new int[1];
			int[] ids1 = new int[1];
			int[] ids2 = new int[1];
			// Same depth allowance as createShelf, so the fasteners line up with the shelves.
			double deltaZ = wCupe.create_back_Panel ? wCupe.r_t : 0;
			if (wCupe.bySection)
			    deltaZ += wCupe.r_landing;
			deltaZ = deltaZ > 0 ? deltaZ : 0;
			// Direction codes differ between angle fasteners and all other types; they are handed
			// to the drawing calls as given.
			switch (type)
			{
				
				case SimpleBinding.ANGLE_A: 				case SimpleBinding.ANGLE_B: 
					begDir = 6;
					endDir = 10;
					break;                    
				
				case SimpleBinding.CSS:                    
				case SimpleBinding.CYLSCREW:                    
				case SimpleBinding.WOODSCREW:                    
				case SimpleBinding.SHELFHOLDERA: 
				case SimpleBinding.DOWEL: 
					begDir = 8;
					endDir = 4;
					break;				
			}
			
			// Called with unit thicknesses, so deltaAR[0] is a factor of the wall thickness and
			// deltaAR[1] is scaled below by the shelf thickness. Example: a CSS screw with 18 mm
			// shelves gives deltaAR[1] = 0.5 × 18 = 9 and an X offset of one full wall thickness.
			double[] deltaAR = getBindingDelta(type, index, 1, 1);
			
			pt1[X] += wCupe.thickness;
			
			if (wCupe.create_floor)
				if (wCupe.bottomStyle == WardroabeCupe.FLOOR_ABOVE)
					pt1[Y] += wCupe.botThickness;
				else
					pt1[Y] += wCupe.floorLevel;
			pt1[Z] += deltaZ;
			
			double delta = 0;
			bool firstTime = false;
			int secondIndex = 0;
			double boardThickness = 0;
			int i;
			for (i = 0; i < wCupe._sec.Length; i++)
			{
			    // d1 and d2 are the walls to the left and right of this section: the outer sides
			    // at the ends of the carcass, partitions in between.
			    double d1,d2;
			    if (i == 0)
			        d1 = wCupe.thickness;
			    else
			        d1 = wCupe.vertThickness;
			        
			    if (i == wCupe._sec.Length - 1)
			        d2 = wCupe.thickness;
			    else
			        d2 = wCupe.vertThickness;
			    
				if (wCupe._sec[i].shelf != null && wCupe._sec[i].shelf.Length > 0)
				{
					// The first section with shelves sets the shelf half-thickness and the
					// deltaAR[1] scale from its first shelf, and those values are then used for
					// every later shelf.
					if (!firstTime)
					{
						boardThickness = wCupe._sec[i].shelf[0]._thickness / 2;
						if (type != SimpleBinding.SHELFHOLDERA) deltaAR[1] *= wCupe._sec[i].shelf[0]._thickness;
						if (dimStyle == 2)
							delta = wCupe._sec[i].shelf[0]._depth / 2;
						pt[X] = pt1[X] - deltaAR[0] * d1;
						pt[Y] = pt1[Y] + wCupe._sec[i].shelf[0]._height - boardThickness + deltaAR[1];
						// Z runs from the shelf's rear position, plus half its depth when dimStyle
						// is 2, plus the first entry of bindingPos.
						pt[Z] = pt1[Z] + wCupe._sec[i].shelf[0]._rearDelta + delta + bindingPos[0];

						pt2[X] = pt1[X] + wCupe._sec[i].width + deltaAR[0] * d2;
						pt2[Y] = pt[Y];
						pt2[Z] = pt[Z];
						ids[0] = createSimpleBnd(pt, type, index, begDir);
						ids2[0] = createSimpleBnd(pt2, type, index, endDir);					
						msBind.WriteInt(ids[0]);
						msBind.WriteInt(ids2[0]);
						firstTime = true;
						secondIndex = 1;
					}

					// secondIndex skips the shelf that already holds the first pair; it is reset
					// to 0 so every shelf in later sections gets copies.
					for (int j = secondIndex; j < wCupe._sec[i].shelf.Length; j++)
					{
						if (dimStyle == 2)
							delta = wCupe._sec[i].shelf[j]._depth / 2;
						pt3[X] = pt1[X] - deltaAR[0] * d1;
						pt3[Y] = pt1[Y] + wCupe._sec[i].shelf[j]._height - boardThickness + deltaAR[1];						
						pt3[Z] = pt1[Z] + wCupe._sec[i].shelf[j]._rearDelta + delta + bindingPos[0];

						pt4[X] = pt1[X] + wCupe._sec[i].width + deltaAR[0]*d2;
						pt4[Y] = pt3[Y];
						pt4[Z] = pt3[Z];
						// Each copy is made from the first pair to the new position, not from the
						// previous copy.
						bCAD.translate(ids, ids1, true, pt, pt3);
						msBind.WriteInt(ids1[0]);
						bCAD.translate(ids2, ids1, true, pt2, pt4);
						msBind.WriteInt(ids1[0]);			
					}
					secondIndex = 0;
				}
				pt1[X] += wCupe._sec[i].width + wCupe.vertThickness;
			}
			if (msBind.Length > 0)
			{
				msBind.Position = 0;

			    // X and Y are zeroed so each extra position copies the set along Z only, by
			    // bindingPos[i] - bindingPos[0]; positions {37, 437} add a set shifted by 400.
			    pt[X] = pt[Y] = pt2[X] = pt2[Y] = 0;
				pt[2] = bindingPos[0];
				int[] ints = msBind.ReadInts((int)(msBind.Length/4));
				int[] ints1 = new int[ints.Length];
				msBind.WriteInts(ints);
			    for (i = 1; i < bindingPos.Length; i++)
			    {
			        pt2[2] = bindingPos[i];
					bCAD.translate(ints, ints1, true, pt, pt2);
					msBind.WriteInts(ints1);
			    }
			}
			// Moves the collected fastener ids into the shared stream and empties the local one.
			if (msBind.Length > 0)
			{
				msBind.Position = 0;
				ms.WriteInts(msBind.ReadInts((int)(msBind.Length/4)));
				msBind.SetLength(0);
			}
		}
		
		/// <summary>
		/// Works like the shelf fasteners, but for ribs: a pair at the first rib, translated copies
		/// for every other rib, and copies along Y for the extra entries of bindingPos.
		/// </summary>
		private void createRibBinding(double[] bp, double[] bindingPos,int type,int index,int dimStyle)
		{
			double[] pt = new double[]{bp[X], bp[Y], bp[Z]};
			double[] pt1 = new double[]{bp[X], bp[Y], bp[Z]};
			double[] pt2 = new double[]{bp[X], bp[Y], bp[Z]};
			double[] pt3 = new double[]{bp[X], bp[Y], bp[Z]};
			double[] pt4 = new double[]{bp[X], bp[Y], bp[Z]};
			
			var msBind = new global::SupportClass.MemoryStream();
			int begDir = 0;
			int endDir = 0;
			int[] ids = new int[1];
			int[] ids1 = new int[1];
			int[] ids2 = new int[1];
			double deltaZ;
			// Uses the same allowance as createRearSide, so the fasteners match the rib positions.
			if (wCupe.bySection || !wCupe.create_back_Panel) 
			    deltaZ = 0;
			else
			    deltaZ = wCupe.r_t;
			 
			deltaZ = deltaZ > 0 ? deltaZ : 0;
			switch (type)
			{
				
				case SimpleBinding.ANGLE_A: 
				case SimpleBinding.ANGLE_B: 
					begDir = 8388608;
					endDir = 2097152;
					break;
				
				case SimpleBinding.CSS: 
				case SimpleBinding.CYLSCREW: 
				case SimpleBinding.WOODSCREW: 
				case SimpleBinding.SHELFHOLDERA: 
				case SimpleBinding.DOWEL: 
					begDir = 8;
					endDir = 4;
					break;
				
			}
			double[] dAR = getBindingDelta(type, index, 1, 1);
			
			pt1[X] += wCupe.thickness;
			pt1[Z] += deltaZ;
			double delta = 0;
			bool firstTime = false;
			int secondIndex = 0;
			double db,dt;
			
			for (int i = 0; i < wCupe._sec.Length; i++)
			{			    
   			    if (i == 0)
			        dt = wCupe.thickness;
			    else
			        dt = wCupe.vertThickness;
			        
			    if (i == wCupe._sec.Length - 1)
			        db = wCupe.thickness;
			    else
			        db = wCupe.vertThickness;
			        
				if (wCupe._sec[i].rib != null && wCupe._sec[i].rib.Length > 0)
				{
					if (!firstTime)
					{
						// deltaAR[1] is scaled by the first rib's thickness once, and that value
						// serves every rib.
						dAR[1] *= wCupe._sec[i].rib[0].thickness;
						if (dimStyle == 2)
							delta = wCupe._sec[i].rib[0].width / 2;
						pt[X] = pt1[X] - dAR[0]*dt;
						// Y follows the rib placement: its height, plus floorLevel when there is a
						// floor, plus half the rib width when dimStyle is 2, plus the first entry
						// of bindingPos.
						pt[Y] = pt1[Y]+wCupe._sec[i].rib[0].height + delta + bindingPos[0];
						if (wCupe.create_floor)
							pt[Y] += wCupe.floorLevel;
						// Z is the rib's back face (landing plus thickness) less the depth offset,
						// so screws go in half a rib thickness from it.
						pt[Z] = pt1[Z]+wCupe._sec[i].rib[0].landing+wCupe._sec[i].rib[0].thickness - dAR[1];

						pt2[X] = pt1[X] + wCupe._sec[i].width+dAR[0]*db;
						pt2[Y] = pt[Y];
						pt2[Z] = pt[Z];
						ids[0] = createSimpleBnd(pt, type, index, begDir);
						ids2[0] = createSimpleBnd(pt2, type, index, endDir);					
						msBind.WriteInt(ids[0]);
						msBind.WriteInt(ids2[0]);
						firstTime = true;
						secondIndex = 1;
					}
					for (int j = secondIndex; j < wCupe._sec[i].rib.Length; j++)
					{
						if (dimStyle == 2)
							delta = wCupe._sec[i].rib[j].width / 2;
						pt3[X] = pt1[X] - dAR[0]*dt;
						pt3[Y] = pt1[Y]+wCupe._sec[i].rib[j].height + delta + bindingPos[0];
						if (wCupe.create_floor)
							pt3[Y] += wCupe.floorLevel;
						pt3[Z] = pt1[Z]+wCupe._sec[i].rib[j].landing+wCupe._sec[i].rib[0].thickness - dAR[1];

						pt4[X] = pt1[X] + wCupe._sec[i].width+dAR[0]*db;
						pt4[Y] = pt3[Y];
						pt4[Z] = pt3[Z];
						bCAD.translate(ids, ids1, true, pt, pt3);
						msBind.WriteInt(ids1[0]);
						bCAD.translate(ids2, ids1, true, pt2, pt4);
						msBind.WriteInt(ids1[0]);			
					}				
					secondIndex = 0;
				}
				pt1[X] += wCupe._sec[i].width + wCupe.vertThickness;
			}
			if (msBind.Length > 0)
			{
				msBind.Position = 0;
                
			    // Here X and Z are zeroed, so the extra copies move along Y.
			    pt[X] = pt[Z] = pt2[X] = pt2[Z] = 0;
				pt[1] = bindingPos[0];
				
				int[] ints = msBind.ReadInts((int)(msBind.Length/4));
				int[] ints1 = new int[ints.Length];
				msBind.WriteInts(ints);
				for (int i = 1; i < bindingPos.Length; i++)
				{
					pt2[1] = bindingPos[i];
					bCAD.translate(ints, ints1, true, pt, pt2);
					msBind.WriteInts(ints1);
				}
			}
			if (msBind.Length > 0)
			{
				msBind.Position = 0;
				ms.WriteInts(msBind.ReadInts((int)(msBind.Length/4)));
				msBind.SetLength(0);
			}
		}
		
		/// <summary>
		/// Fastens the bottom cover and then the top cover. When firstTime is true, one fastener
		/// goes into each side at the cover's ends. Then one fastener goes into the floor or
		/// ceiling, inset to match the cover and copied along X for each extra entry of bindingPos.
		/// createBinding passes true for the main fastener and false for the dowel, so the side
		/// fasteners are drawn once.
		/// </summary>
		private void  createCoverBinding(double[] bp, double[] bindingPos, int type, int index, int dimStyle, bool firstTime)
		{
			double[] pt = new double[]{bp[X], bp[Y], bp[Z]};
			double[] pt1 = new double[]{bp[X], bp[Y], bp[Z]};
			
			int begDir = 0;
			int endDir = 0;
			int otherDir = 0;
			int otherDirt = 0;

			double dYBot = 0;
			double dZBot = 0;
			double dYTop = 0;
			double dZTop = 0;
			double dX = 0;
			double edgeOffset = 0;
				
			int[] ids;
			int id;
			
			// For the bottom cover, the directions and Y/Z offsets depend on the fastener type,
			// the floor style and whether the cover has a landing.
			if (wCupe.botCover && type != - 1)
			{
				switch (type)
				{
					
					case SimpleBinding.ANGLE_A: 
					case SimpleBinding.ANGLE_B: 
						begDir = 4194304;
						endDir = 1048576;
						if (wCupe.bottomStyle == WardroabeCupe.FLOOR_ABOVE)
						{
							otherDir = 17;
							dYBot = wCupe.botThickness;
						}
						else
						{
							// For angles under a floor that is not full width, the catalogue
							// angle's size a decides between fixing at floorLevel and under the
							// floor board, by comparison with the space below the floor board.
							double hard = type == SimpleBinding.ANGLE_A ? bnd.fAngleA[index].a : bnd.fAngleB[index].a;
							if (wCupe.floorLevel - wCupe.botThickness < hard)
							{
								otherDir = 17;
								dYBot = wCupe.floorLevel;
							}
							else
							{
								otherDir = 18;
								dYBot = wCupe.floorLevel - wCupe.botThickness;
							}
						}
						break;
					
					case SimpleBinding.CSS: 
					case SimpleBinding.CYLSCREW: 
					case SimpleBinding.WOODSCREW: 
					case SimpleBinding.SHELFHOLDERA:
					case SimpleBinding.DOWEL:
						// Screws and dowels on a landed cover handle three cases: a full-width
						// floor, enough room under the floor for the whole cover, or driving into
						// the floor board's edge at half its thickness.
						if (wCupe.botLanding > 0.1)
						{
							begDir = 8;
							endDir = 4;
							if (wCupe.bottomStyle == WardroabeCupe.FLOOR_ABOVE)
							{
								otherDir = 1;
								if (type == SimpleBinding.DOWEL)
									dYBot = wCupe.botThickness;
								else
									dYBot = 0;
								dZBot = wCupe.botCoverT/2;	
							}
							else
							if (wCupe.floorLevel-wCupe.botThickness >= wCupe.botCoverH)
							{
								otherDir = 2;
								if (type == SimpleBinding.DOWEL)
									dYBot = wCupe.floorLevel - wCupe.botThickness;
								else
									dYBot = wCupe.floorLevel;
								dZBot = wCupe.botCoverT/2;	
							}
							else
							{
                                otherDir = 32;
							    dYBot = wCupe.floorLevel-wCupe.botThickness/2;
							    
								if (type == SimpleBinding.DOWEL)
									dZBot = 0;
								else
									dZBot = wCupe.botCoverT;	
							}
						}
						else
						{
							// Without a landing, all three fasteners use one shared direction and
							// go in at half the floor board's thickness.
							begDir = 32;
							endDir = 32;
							otherDir = 32;
						    
							if (wCupe.bottomStyle == WardroabeCupe.FLOOR_ABOVE)
							    dYBot = wCupe.botThickness/2;
							else
							    dYBot = wCupe.floorLevel-wCupe.botThickness/2;
							    
								if (type == SimpleBinding.DOWEL)
									dZBot = 0;
								else
									dZBot = wCupe.botCoverT;	
						}
						break;
				}
				
				// For screws this gives an X offset of the side thickness and a Z offset of half
				// the cover thickness.
				double[] deltaAR = getBindingDelta(type, index, wCupe.botCoverT, wCupe.thickness);					

				// Reproduces the cover position from createCover: the carcass front less delta and
				// the landing, starting at the inner face of the left side.
				pt[Z] += wCupe.cupeD - delta;
                pt[Z] -= wCupe.botLanding;

				if (wCupe.botLanding > 0.1 && wCupe.bottomStyle == WardroabeCupe.FLOOR_ABOVE)
						pt[Y] += wCupe.botThickness;	
				pt[X] += wCupe.thickness;								
					
                if (firstTime)
                {
				    if (wCupe.botLanding > 0.1 || endDir != 32)
				    {
					    if (type == SimpleBinding.DOWEL)
					        pt1[X] = pt[X];
						else
					        pt1[X] = pt[X] - deltaAR[0];
					    pt1[Y] = pt[Y] + wCupe.botCoverH/2;
					    pt1[Z] = pt[Z] + deltaAR[1];
    					
					    ids = new int[1];
					    id = createSimpleBnd(pt1, type, index, begDir);
					    ids[0] = id;
					    ms.WriteInt(ids[0]);

					    pt1[X] = pt[X] + wCupe.cupeW - 2*wCupe.thickness + deltaAR[0];			
					    id = createSimpleBnd(pt1, type, index, endDir);
					    ids[0] = id;
					    ms.WriteInt(ids[0]);
				    }
				    else
				    {
						// In the shared-direction case, the side fasteners go in at half the side
						// thickness. Non-dowels are placed at the cover's front face.
						deltaAR[0] = wCupe.thickness/2;
					    pt1[X] = pt[X] - deltaAR[0];
					    pt1[Y] = pt[Y] + wCupe.botCoverH/2;
						if (type == SimpleBinding.DOWEL)
	    				    pt1[Z] = pt[Z];
					    else
	    				    pt1[Z] = pt[Z]+wCupe.botCoverT;

					    ids = new int[1];
					    id = createSimpleBnd(pt1, type, index, begDir);
					    ids[0] = id;
					    ms.WriteInt(ids[0]);

					    pt1[X] = pt[X] + wCupe.cupeW - 2*wCupe.thickness + deltaAR[0];			
					    id = createSimpleBnd(pt1, type, index, endDir);
					    ids[0] = id;
					    ms.WriteInt(ids[0]);
				    }					
			    }

                // dX repeats the cover's inset from createCover, so the floor fastener falls
                // within the cover's width.
                if (wCupe.botLanding > 0.1)
				    dX = wCupe.thickness;
			    else
			    if (wCupe.setDoor && wCupe.doorStyle == WardroabeCupe.OVERLAP)
				    dX = wCupe.door_deltawall;
			    else
				dX = 0;
			    
                // Style 2 measures bindingPos from the middle of the carcass: cupeW 1200 with dX
                // 18 gives an offset of 582, so X = bp + 600 + bindingPos[0].
                if (dimStyle == 2)
				    edgeOffset = wCupe.cupeW/2 - dX;
			    
				pt1[X] = bp[X] + dX + edgeOffset + bindingPos[0];
				pt1[Y] = bp[Y] + dYBot;
				pt1[Z] = pt[Z] + dZBot;				
					
				// The floor fastener exists only with a floor; its Y and Z are equal in both
				// points, so the copies move along X by bindingPos[i] - bindingPos[0].
				if (wCupe.create_floor)
				{
				    ids = new int[1];
					id = createSimpleBnd(pt1, type, index, otherDir);
					ids[0] = id;
					ms.WriteInt(ids[0]);
					
					if (bindingPos.Length>1)
					{
					    int[] ids1 = new int[]{id};
					    int[] ids2 = new int[1];
					    pt1[X] = bindingPos[0];
					    pt[Y] = pt1[Y];
					    pt[Z] = pt1[Z];
					    for (int i = 1; i < bindingPos.Length; i++)
					    {
    						pt[0] = bindingPos[i];
					        bCAD.translate(ids1, ids2, true, pt1, pt);
					        ms.WriteInt(ids2[0]);
					    }
					}
				}
			}
			
			// The top cover follows the same pattern, using the ceiling and the top cover's
			// thickness, height and landing.
			if (wCupe.topCover && type != - 1)
			{
				switch (type)
				{
					
					case SimpleBinding.ANGLE_A: 					case SimpleBinding.ANGLE_B: 
						begDir = 4194304;
						endDir = 1048576;						
						otherDir = 18;
						dYTop = 0;
						dZTop = 0;
						dX = 0;
						break;
					
					case SimpleBinding.CSS: 					case SimpleBinding.CYLSCREW: 					case SimpleBinding.WOODSCREW: 					case SimpleBinding.SHELFHOLDERA:
					case SimpleBinding.DOWEL:
						if (wCupe.topLanding > 0.1)
						{
							begDir = 8;
							endDir = 4;
						}
						else
						{
							begDir = 32;
							endDir = 32;						
						}
						// An overhanging ceiling, or a landed cover under a full-width ceiling, is
						// fixed from below the ceiling; otherwise the fastener goes into the
						// ceiling edge at half its thickness.
						if (wCupe.topCoverOverhang > 0.1 || (wCupe.topLanding > 0.1 && wCupe.topStyle == WardroabeCupe.CEILING_ABOVE))
						{
							otherDir = 2;
							if (type == SimpleBinding.DOWEL)
								dYTop = 0;
							else
								dYTop = wCupe.topThickness;
							dZTop = wCupe.topCoverT/2;
						}
						else
						{
							otherDir = 32;
							dYTop = wCupe.topThickness/2;
							if (type == SimpleBinding.DOWEL)
								dZTop = 0;
							else
								dZTop = wCupe.topCoverT;
						}
						break;
				}

				// pt2 holds the two offsets from getBindingDelta and is not used as a point here.
				double[] pt2 = getBindingDelta(type, index, wCupe.topCoverT, wCupe.thickness);
				
				// Repeats the top cover position from createCover, including the drops for an
				// overhang or a full-width ceiling.
				pt[Y] = bp[Y] + wCupe.cupeH - wCupe.topCoverH;
				pt[X] = bp[X] + wCupe.thickness;

				pt[Z] = bp[Z] + wCupe.cupeD - delta - wCupe.topLanding;
				
				if (wCupe.topCoverOverhang > 0)
				    pt[Y] -= wCupe.topThickness;
				
				if (wCupe.topLanding > 0.1)
				{
					if (wCupe.topStyle == WardroabeCupe.CEILING_ABOVE && wCupe.topCoverOverhang <= 0.1)
						pt[Y] -= wCupe.topThickness;
				}
                // The side fasteners follow the same rules as for the bottom cover, one at each
                // end.
                if (firstTime)
                {
				    if (wCupe.topLanding > 0.1 || endDir != 32)
				    {
				        pt1[X] = pt[X] - pt2[0];
					    pt1[Y] = pt[Y] + wCupe.topCoverH/2;
					    pt1[Z] = pt[Z] + pt2[1];

					    ids = new int[1];
					    id = createSimpleBnd(pt1, type, index, begDir);
					    ids[0] = id;
					    ms.WriteInt(ids[0]);
		
					    pt1[X] = pt[X] + wCupe.cupeW - 2*wCupe.thickness + pt2[0];			
					    id = createSimpleBnd(pt1, type, index, endDir);
					    ids[0] = id;
					    ms.WriteInt(ids[0]);
				    }
				    else
				    {
						pt2[0] = wCupe.thickness/2;
					    pt1[X] = pt[X] - pt2[0];
					    pt1[Y] = pt[Y] + wCupe.topCoverH/2;
						if (type == SimpleBinding.DOWEL)
						    pt1[Z] = pt[Z];
						else
						    pt1[Z] = pt[Z]+wCupe.topCoverT;

					    ids = new int[1];
					    id = createSimpleBnd(pt1, type, index, begDir);
					    ids[0] = id;
					    ms.WriteInt(ids[0]);
		
					    pt1[X] = pt[X] + wCupe.cupeW - 2*wCupe.thickness + pt2[0];			
					    id = createSimpleBnd(pt1, type, index, endDir);
					    ids[0] = id;
					    ms.WriteInt(ids[0]);
				    }
                }
				if (wCupe.topLanding > 0.1)
					dX = wCupe.thickness;
				else
				if (wCupe.setDoor && wCupe.doorStyle == WardroabeCupe.OVERLAP)
					dX = wCupe.door_deltawall;
				else
					dX = 0;
					
                if (dimStyle == 2)
				    edgeOffset = wCupe.cupeW/2-dX;
			    else
			    edgeOffset = 0;
			    
				pt1[X] = bp[X] + dX + edgeOffset + bindingPos[0];
				// The ceiling fastener is placed at the ceiling's underside plus the type's Y
				// offset.
				pt1[Y] = bp[Y] + wCupe.cupeH - wCupe.topThickness + dYTop;
				pt1[Z] = pt[Z] + dZTop;
				
				if (wCupe.create_ceiling)
				{
				    ids = new int[1];
					id = createSimpleBnd(pt1, type, index, otherDir);
					ids[0] = id;
					ms.WriteInt(ids[0]);
					
					if (bindingPos.Length > 0)
					{
					    int[] ids1 = new int[]{id};
					    int[] ids2 = new int[1];
					    pt1[X] = bindingPos[0];
					    pt[Y] = pt1[Y];
					    pt[Z] = pt1[Z];
					    for (int i = 1; i < bindingPos.Length; i++)
					    {
    						pt[0] = bindingPos[i];
					        bCAD.translate(ids1, ids2, true, pt1, pt);
					        ms.WriteInt(ids2[0]);
					    }
					}
				}
			}
		}
		
		/// <summary>
		/// Fastens the sides to the ceiling and the floor, then the partitions to both. The side
		/// joints are kept as blocks of four ids (ceiling left and right, floor left and right),
		/// with -1 kept for joints skipped because the ceiling or floor is absent. Each block is
		/// copied along Z for the extra entries of bindingPos. Dowels repeat the layout with their
		/// own positions.
		/// </summary>
		private void  createCaseBinding(double[] bp)
		{
			double[] pt = new double[]{bp[X] , bp[Y] , bp[Z]};
			double[] pt1 = new double[]{bp[X] , bp[Y] , bp[Z]};

			double[] pt2 = new double[]{bp[X] , bp[Y] , bp[Z]};
			double[] pt3 = new double[]{bp[X] , bp[Y] , bp[Z]};

            double deltaZ;
            if (wCupe.bySection || !wCupe.create_back_Panel) 
                deltaZ = 0;
            else
                deltaZ = wCupe.r_t;
            
            deltaZ = deltaZ > 0 ? deltaZ : 0;
            				
			int begDir = -1;
			int endDir = -1;
			int begDirt = -1;
			int endDirt = -1;
			
			double otherDirY = 0;
			double otherDirZ = 0;
			double otherDirYt = 0;
			double otherDirZt = 0;
			double dZ = 0;
			int[] ids = new int[4];
			
			// Note that otherDirY and otherDirYt are applied to X below, and otherDirZ and
			// otherDirZt to Y.
			if (wCupe.caseBnd.bindingType != - 1)
			{
				switch (wCupe.caseBnd.bindingType)
				{
					
					case SimpleBinding.ANGLE_A: 
					case SimpleBinding.ANGLE_B: 
						begDir = 6;
						endDir = 10;
						otherDirY = 0;
						otherDirZ = 0;
						// Floor angles switch to the second direction pair with no offset for a
						// full-width floor, or when the space under the floor board is less than
						// 50. Otherwise they reuse the ceiling directions, lowered by the floor
						// thickness.
						if (wCupe.bottomStyle == WardroabeCupe.FLOOR_ABOVE || wCupe.floorLevel - wCupe.botThickness < 50)
						{
							begDirt = 5;
							endDirt = 9;
							otherDirZt = 0;
						}
						else
						{
							begDirt = begDir;
							endDirt = endDir;
							otherDirZt = wCupe.botThickness;
						}
						otherDirYt = 0;
						break;
					
					case SimpleBinding.CSS: 					case SimpleBinding.CYLSCREW: 					case SimpleBinding.WOODSCREW: 					case SimpleBinding.SHELFHOLDERA: 
					case SimpleBinding.DOWEL: 
						// For a full-width ceiling, the fastener goes down into it at half the
						// side thickness, moved up by topThickness for non-dowels. Otherwise it
						// goes sideways from the side into the ceiling edge at half the ceiling
						// thickness.
						if (wCupe.topStyle == WardroabeCupe.CEILING_ABOVE)
						{
							begDir = 2;
							endDir = 2;
							otherDirY = wCupe.thickness/2;
							otherDirZ = wCupe.caseBnd.bindingType != SimpleBinding.DOWEL ? wCupe.topThickness : 0;
						}
						else
						{
							begDir = 8;
							endDir = 4;
							otherDirY = wCupe.caseBnd.bindingType != SimpleBinding.DOWEL ? wCupe.thickness : 0;
							otherDirZ = wCupe.topThickness/2;
						}
						if (wCupe.bottomStyle == WardroabeCupe.FLOOR_ABOVE)
						{
							begDirt = 1;
							endDirt = 1;
							otherDirYt = wCupe.thickness/2;
							otherDirZt = wCupe.caseBnd.bindingType != SimpleBinding.DOWEL ? wCupe.botThickness : 0;
						}
						else
						{
							begDirt = 8;
							endDirt = 4;
							otherDirYt = wCupe.caseBnd.bindingType != SimpleBinding.DOWEL ? wCupe.thickness : 0;
							otherDirZt = wCupe.botThickness/2;
						}
						break;
					
				}
				
				// pt is at the ceiling's underside and pt1 at the floor top, both at the left
				// side's inner face and behind the back-panel allowance.
				pt1[X] = pt[X] = bp[X] + wCupe.thickness;
				pt1[Z] = pt[Z] = bp[Z] + deltaZ;
				pt[Y] = bp[Y] + wCupe.cupeH - wCupe.topThickness;
				if (wCupe.bottomStyle == WardroabeCupe.FLOOR_ABOVE)
					pt1[Y] = bp[Y] + wCupe.botThickness;
				else
					pt1[Y] = bp[Y] + wCupe.floorLevel;
					
				// Style 2 moves the first position to the middle of the usable depth; cupeD 600,
				// allowance 4 and delta 19 give 288.5.
				if (wCupe.caseBnd.dimensionTypeBnd == 2)
				    dZ = (wCupe.cupeD - deltaZ - delta)/2;
					
				// Entries stay -1 for joints that are not drawn.
				ids = new int[]{- 1, - 1, - 1, - 1};
				
				pt2[Z] = pt3[Z] = pt[Z] + dZ + wCupe.caseBnd.bindingPos[0];
				pt2[Y] = pt3[Y] = pt[Y] + otherDirZ;
				pt2[X] = pt[X] - otherDirY;
				pt3[X] = pt[X] + otherDirY + wCupe.cupeW - wCupe.thickness*2;
				
				if (wCupe.create_ceiling)
				{
					ids[0] = createSimpleBnd(pt2, wCupe.caseBnd.bindingType, wCupe.caseBnd.bindingIndex, begDir);
					ids[1] = createSimpleBnd(pt3, wCupe.caseBnd.bindingType, wCupe.caseBnd.bindingIndex, endDir);
				}
				
				pt2[Y] = pt3[Y] = pt1[Y] - otherDirZt;
				pt2[X] = pt1[X] - otherDirYt;
				pt3[X] = pt1[X] + otherDirYt + wCupe.cupeW - wCupe.thickness*2;
  			
				if (wCupe.create_floor)
				{
					ids[2] = createSimpleBnd(pt2, wCupe.caseBnd.bindingType, wCupe.caseBnd.bindingIndex, begDirt);
					ids[3] = createSimpleBnd(pt3, wCupe.caseBnd.bindingType, wCupe.caseBnd.bindingIndex, endDirt);
				}
				
				ms.WriteInts(ids);
				// pt3 already has pt2's Y and now its X, so each copy moves only along Z by
				// bindingPos[i] - bindingPos[0].
				if (wCupe.caseBnd.bindingPos.Length > 1)
				{
				    int[] ids1 = new int[4];
				    pt3[X] = pt2[X];
                    pt2[Z] = wCupe.caseBnd.bindingPos[0];
				    for (int i = 1; i < wCupe.caseBnd.bindingPos.Length; i++)
				    {
					    pt3[Z] = wCupe.caseBnd.bindingPos[i];
					    bCAD.translate(ids, ids1, true, pt2, pt3);
					    ms.WriteInts(ids1);
				    }
				}				
				// Clears the block before the dowel pass, so dowels skipped for a missing ceiling
				// or floor are also written as -1.
				ids[3] =  ids[2] =  ids[1] =  ids[0] = -1;
			
				if (wCupe.caseBnd.dowelIndex != - 1)
				{
					if (wCupe.topStyle == WardroabeCupe.CEILING_ABOVE)
					{
						begDir = 2;
						endDir = 2;
						otherDirY = wCupe.thickness/2;
						otherDirZ = 0;
					}
					else
					{
						begDir = 8;
						endDir = 4;
						otherDirY = 0;
						otherDirZ = wCupe.topThickness/2;
					}
					if (wCupe.bottomStyle == WardroabeCupe.FLOOR_ABOVE)
					{
						begDirt = 1;
						endDirt = 1;
						otherDirYt = wCupe.thickness/2;
						otherDirZt = 0;
					}
					else
					{
						begDirt = 8;
						endDirt = 4;
						otherDirYt = 0;
						otherDirZt = wCupe.botThickness/2;
					}

					if (wCupe.caseBnd.dimensionTypeDowel == 2)
					    dZ = (wCupe.cupeD - deltaZ - delta)/2;
					else
						dZ = 0;
					    
					pt2[Z] = pt3[Z] = pt[Z] + dZ + wCupe.caseBnd.dowelPos[0];
					pt2[Y] = pt3[Y] = pt[Y] + otherDirZ;
					pt2[X] = pt[X] - otherDirY;
					pt3[X] = pt[X] + otherDirY + wCupe.cupeW - wCupe.thickness*2;
					
					if (wCupe.create_ceiling)
					{
						ids[0] = createSimpleBnd(pt2, SimpleBinding.DOWEL, wCupe.caseBnd.dowelIndex, begDir);
						ids[1] = createSimpleBnd(pt3, SimpleBinding.DOWEL, wCupe.caseBnd.dowelIndex, endDir);
					}
					
					pt2[Y] = pt3[Y] = pt1[Y] - otherDirZt;
					pt2[X] = pt1[X] - otherDirYt;
					pt3[X] = pt1[X] + otherDirYt + wCupe.cupeW - wCupe.thickness*2;
					
					if (wCupe.create_floor)
					{
						ids[2] = createSimpleBnd(pt2, SimpleBinding.DOWEL, wCupe.caseBnd.dowelIndex, begDirt);
						ids[3] = createSimpleBnd(pt3, SimpleBinding.DOWEL, wCupe.caseBnd.dowelIndex, endDirt);
					}
					ms.WriteInts(ids);
					if (wCupe.caseBnd.dowelPos.Length > 1)
					{
					    int[] ids1 = new int[4];
					    pt3[X] = pt2[X];
	                    pt2[Z] = wCupe.caseBnd.dowelPos[0];
					    for (int i = 1; i < wCupe.caseBnd.dowelPos.Length; i++)
					    {
						    pt3[Z] = wCupe.caseBnd.dowelPos[i];
						    bCAD.translate(ids, ids1, true, pt2, pt3);
						    ms.WriteInts(ids1);
					    }		    
					}
				}
			}			

			// Partition fasteners need at least one partition. Only the first two of the four
			// slots are filled: ceiling and floor of the first partition.
			if (wCupe.partitionBnd.bindingType != - 1 && wCupe._sec.Length > 1)
			{
			    switch (wCupe.partitionBnd.bindingType)
			    {
			    
					case SimpleBinding.ANGLE_A: 
					case SimpleBinding.ANGLE_B:
					    begDir = 10;
						otherDirY = 0;
						otherDirZ = 0;
						begDirt = 9;
						otherDirZt = 0;
						otherDirYt = 0;
						break;
						
					case SimpleBinding.CSS: 
					case SimpleBinding.CYLSCREW: 
					case SimpleBinding.WOODSCREW: 
					case SimpleBinding.SHELFHOLDERA: 
					case SimpleBinding.DOWEL:
						// A topStyle of 3 means per-section ceilings here too, so the fastener
						// goes in from the side at half the ceiling thickness; any other value
						// fixes it from below at half the partition thickness.
						if (wCupe.topStyle != 3)
						{
							begDir = 2;
							otherDirY = wCupe.vertThickness/2;
							otherDirZ = wCupe.partitionBnd.bindingType != SimpleBinding.DOWEL ? wCupe.topThickness : 0;
						}
						else
						{
							begDir = 4;
							otherDirY = wCupe.partitionBnd.bindingType != SimpleBinding.DOWEL ? wCupe.vertThickness : 0;
							otherDirZ = wCupe.topThickness/2;
						}
						if (wCupe.bottomStyle != WardroabeCupe.FLOOR_IN_SECTION)
						{
							begDirt = 1;
							otherDirYt = wCupe.vertThickness/2;
							otherDirZt = wCupe.partitionBnd.bindingType != SimpleBinding.DOWEL ? wCupe.botThickness : 0;
						}
						else
						{
							begDirt = 4;
							otherDirYt = wCupe.partitionBnd.bindingType != SimpleBinding.DOWEL ? wCupe.vertThickness : 0;
							otherDirZt = wCupe.botThickness/2;
						}
						break;												
				}
					
				// The partition's left face sits one section width in from the left side's inner
				// face.
				pt1[X] = pt[X] = bp[X] + wCupe.thickness + wCupe._sec[0].width;
				pt1[Z] = pt[Z] = bp[Z] + deltaZ;
				pt[Y] = bp[Y] + wCupe.cupeH - wCupe.topThickness;

				if (wCupe.bottomStyle == WardroabeCupe.FLOOR_ABOVE)
					pt1[Y] = bp[Y] + wCupe.botThickness;
				else
					pt1[Y] = bp[Y] + wCupe.floorLevel;

				if (wCupe.partitionBnd.dimensionTypeBnd == 2)
				    dZ = (wCupe.cupeD - deltaZ - delta)/2;
				else
					dZ = 0;
					
				ids = new int[]{- 1, - 1, - 1, - 1};
                pt2[Z] = pt[Z]+dZ+wCupe.partitionBnd.bindingPos[0];
                pt2[Y] = pt[Y] + otherDirZ;
                pt2[X] = pt[X] + otherDirY;
                
                pt3[Z] = pt1[Z]+dZ+wCupe.partitionBnd.bindingPos[0];
                pt3[Y] = pt1[Y] - otherDirZt;
                pt3[X] = pt1[X] + otherDirYt;

				if (wCupe.create_ceiling)
					ids[0] = createSimpleBnd(pt2, wCupe.partitionBnd.bindingType, wCupe.partitionBnd.bindingIndex, begDir);
				if (wCupe.create_floor)
					ids[1] = createSimpleBnd(pt3, wCupe.partitionBnd.bindingType, wCupe.partitionBnd.bindingIndex, begDirt);
				ms.WriteInts(ids);
                
                // Copies the first partition's fasteners to each further partition. The X offset
                // grows by a section width plus a partition for each step. ids is then replaced by
                // all partitions' fasteners, so the Z copies below cover every partition.
                if (wCupe._sec.Length > 2)
                {
				    int[] ids1 = new int[ids.Length];
				    global::SupportClass.MemoryStream ms2 = new global::SupportClass.MemoryStream();
				    ms2.WriteInts(ids);	
				    pt3[Y] = pt2[Y];
				    pt3[Z] = pt2[Z];
				    for (int i = 1; i < wCupe._sec.Length - 1; i++)
				    {                            
                        pt3[X] += wCupe._sec[i].width + wCupe.vertThickness;
					    bCAD.translate(ids, ids1, true, pt2,  pt3);
					    ms.WriteInts(ids1);
					    ms2.WriteInts(ids1);
				    }
				    if (ms2.Length > 0)
				    {
				        ms2.Position = 0;
				        ids = ms2.ReadInts((int)ms2.Length / 4);
				    }
                }
                
				// As for the sides, only Z changes, so every partition's set is repeated at each
				// extra position.
				if (wCupe.partitionBnd.bindingPos.Length > 1)
				{
				    int[] ids1 = new int[ids.Length];
                    pt3[X] = pt2[X];
                    pt3[Y] = pt2[Y];
                    pt2[Z] = wCupe.partitionBnd.bindingPos[0];
				    for (int i = 1; i < wCupe.partitionBnd.bindingPos.Length; i++)
				    {                            
					    pt3[Z] = wCupe.partitionBnd.bindingPos[i];
					    bCAD.translate(ids, ids1, true, pt2,  pt3);
					    ms.WriteInts(ids1);
				    }		    
				}
				
				// The dowel pass repeats the partition layout with no thickness offsets beyond the
				// half-thickness positions.
				if (wCupe.partitionBnd.dowelIndex != - 1)
				{
					ids[3] = ids[2] = ids[1] = ids[0] = -1;
					
					if (wCupe.topStyle != 3)
					{
						begDir = 2;
						otherDirY = wCupe.vertThickness/2;
						otherDirZ = 0;
					}
					else
					{
						begDir = 4;
						otherDirY = 0;
						otherDirZ = wCupe.topThickness/2;
					}
					if (wCupe.bottomStyle != WardroabeCupe.FLOOR_IN_SECTION)
					{
						begDirt = 1;
						otherDirYt = wCupe.vertThickness/2;
						otherDirZt = 0;
					}
					else
					{
						begDirt = 4;
						otherDirYt = 0;
						otherDirZt = wCupe.botThickness/2;
					}
					
					if (wCupe.partitionBnd.dimensionTypeDowel == 2)
					    dZ = (wCupe.cupeD - deltaZ - delta)/2;
					else
						dZ = 0;
						
                    pt2[Z] = pt[Z]+dZ+wCupe.partitionBnd.dowelPos[0];
                    pt2[Y] = pt[Y] + otherDirZ;
                    pt2[X] = pt[X] + otherDirY;
                    
                    pt3[Z] = pt1[Z]+dZ+wCupe.partitionBnd.dowelPos[0];
                    pt3[Y] = pt1[Y] - otherDirZt;
                    pt3[X] = pt1[X] + otherDirYt;

                    ids = new int[]{- 1, - 1, - 1, - 1};
					if (wCupe.create_ceiling)
						ids[0] = createSimpleBnd(pt2, SimpleBinding.DOWEL, wCupe.partitionBnd.dowelIndex, begDir);
					if (wCupe.create_floor)
						ids[1] = createSimpleBnd(pt3, SimpleBinding.DOWEL, wCupe.partitionBnd.dowelIndex, begDirt);
					ms.WriteInts(ids);
					
					if (wCupe._sec.Length > 2)
					{
					    int[] ids1 = new int[ids.Length];
					    global::SupportClass.MemoryStream ms2 = new global::SupportClass.MemoryStream();
					    ms2.WriteInts(ids);	
					    pt3[Y] = pt2[Y];
					    pt3[Z] = pt2[Z];
					    for (int i = 1; i < wCupe._sec.Length - 1; i++)
					    {                            
                            pt3[X] += wCupe._sec[i].width + wCupe.vertThickness;
						    bCAD.translate(ids, ids1, true, pt2,  pt3);
						    ms.WriteInts(ids1);
						    ms2.WriteInts(ids1);
					    }
					    if (ms2.Length > 0)
					    {
					        ms2.Position = 0;
    					    ids = ms2.ReadInts((int)ms2.Length / 4);
					    }
					}
					
					if (wCupe.partitionBnd.dowelPos.Length > 1)
					{
					    int[] ids1 = new int[ids.Length];
                        pt3[X] = pt2[X];
                        pt3[Y] = pt2[Y];
   					    pt2[Z] = wCupe.partitionBnd.dowelPos[0];
					    for (int i = 1; i < wCupe.partitionBnd.dowelPos.Length; i++)
					    {                            
						    pt3[Z] = wCupe.partitionBnd.dowelPos[i];
						    bCAD.translate(ids, ids1, true, pt2,  pt3);
						    ms.WriteInts(ids1);
					    }		    
					}
				}
			}
		}
		
		/// <summary>
		/// Fits four fasteners for the first drawer of the first section that has drawers: two at
		/// the back inner corners and two at the front. For every other drawer in that section and
		/// the ones after it, each of the four is copied by the difference between that drawer's
		/// corresponding point and the first drawer's. The whole set is then copied along Y for
		/// each extra entry of bindingPos.
		/// </summary>
		private void createDrawerBinding(double[] bp, double[] bindingPos, int type, int index, int dimStyle)
		{				
			if (type != - 1)
			{
				double[] pt = new double[3];
				double[] pt1 = new double[3];

				double[] ptM1 = new double[3];
				double[] ptM2 = new double[3];
				double[] ptM3 = new double[3];
				double[] ptM4 = new double[3];

				double[] ptN1 = new double[3];
				double[] ptN2 = new double[3];
				double[] ptN3 = new double[3];
				double[] ptN4 = new double[3];

				int begDirM1 = - 1;				
				int begDirM2 = - 1;
				int begDirR = - 1;
				int begDirR1 = - 1;

				double[] dM1 = new double[3];
				double[] dM2 = new double[3];
				double[] dM3 = new double[3];
				double[] dM4 = new double[3];
				
				double heightDelta = 0;
				// Looks for the first section with drawers, tracking its left face in X.
				pt[X] = bp[X] + wCupe.thickness;
				int i;
				for (i = 0; i < wCupe._sec.Length; i++)
				{
					if (wCupe._sec[i].drawer != null && wCupe._sec[i].drawer.Length > 0)
						break;
					pt[X] += wCupe._sec[i].width + wCupe.vertThickness;
				}
				// No section has drawers, so nothing is drawn.
				if (i == wCupe._sec.Length)
					return ;
				
				if (wCupe.bottomStyle == WardroabeCupe.FLOOR_ABOVE)
					pt[Y] = bp[Y] + wCupe.botThickness;
				else
					pt[Y] = bp[Y] + wCupe.floorLevel;
				// Same front reference as createDrawer, including the secDelta deduction with
				// several sections.
				pt[Z] = bp[Z] + wCupe.cupeD - delta;
				
                if (wCupe._sec.Length > 1)
                    pt[Z] -= wCupe.secDelta;
                
				switch (type)
				{					
					case SimpleBinding.ANGLE_A: 					case SimpleBinding.ANGLE_B: 
						begDirM1 = 8388608;
						begDirM2 = 2097152;
						begDirR = 4194304;
						begDirR1 = 1048576;
						for (int k = 0; k < 3; k++)
							dM1[k] = dM2[k] = dM3[k] = dM4[k] = 0;
						break;	                    
					
					case SimpleBinding.CSS: 					case SimpleBinding.CYLSCREW: 					case SimpleBinding.WOODSCREW: 					case SimpleBinding.SHELFHOLDERA: 
					case SimpleBinding.DOWEL: 
						begDirM1 = 8;
						begDirM2 = 4;
						begDirR = 32;
						begDirR1 = 32;
						// Screw offsets come from the first drawer's wall and front thickness and
						// apply to every drawer; dowels sit on the wall's mid-plane.
						if (type != SimpleBinding.DOWEL)
						{
							dM1[0] = dM2[0] = wCupe._sec[i].drawer[0].b_wallthickness;
							dM1[1] = dM2[1] = 0;
							dM1[2] = dM2[2] = dM1[0]/2;
							dM3[0] = dM4[0] = dM1[2];
							dM3[1] = dM4[1] = 0;
							dM3[2] = dM4[2] = wCupe._sec[i].drawer[0].f_thickness;
						}
						else
						{
							dM1[0] = dM2[0] = 0;
							dM1[1] = dM2[1] = 0;
							dM1[2] = dM2[2] = wCupe._sec[i].drawer[0].b_wallthickness/2;
							dM3[0] = dM4[0] = dM1[2];
							dM3[1] = dM4[1] = 0;
							dM3[2] = dM4[2] = 0;
						}
						break;					
				}
				// pt1 is the drawer's inner corner: inside the left wall, on top of the bottom and
				// behind the front.
				pt1[X] = pt[X] + wCupe._sec[i].drawer[0].deltawall + wCupe._sec[i].drawer[0].d_deltaside + wCupe._sec[i].drawer[0].b_wallthickness;
				pt1[Y] = pt[Y] + wCupe._sec[i].drawer[0].height + wCupe._sec[i].drawer[0].d_deltadown + wCupe._sec[i].drawer[0].b_botthickness;
				pt1[Z] = pt[Z] - wCupe._sec[i].drawer[0].f_thickness - wCupe._sec[i].drawer[0].deltaSec;

				// Style 2 centres the fasteners on half the box height.
				if (dimStyle == 2)
					heightDelta = wCupe._sec[i].drawer[0].b_height / 2;
				else
					heightDelta = 0;
									
				// Inner depth and width of the box. d_depth 500, front 18 and walls 16 give dZ =
				// 466; b_width 400 gives dX = 368.
				double dZ = wCupe._sec[i].drawer[0].d_depth - wCupe._sec[i].drawer[0].f_thickness - wCupe._sec[i].drawer[0].b_wallthickness;
				double dX = wCupe._sec[i].drawer[0].b_width - 2 * wCupe._sec[i].drawer[0].b_wallthickness;
				
				ptM1[X] = pt1[X] - dM1[0];
				ptM1[Y] = pt1[Y] + heightDelta + bindingPos[0];
				ptM1[Z] = pt1[Z] - dZ - dM1[2];
				
				ptM2[X] = pt1[X] + dX + dM2[0];
				ptM2[Y] = ptM1[Y];
				ptM2[Z] = ptM1[Z];
				
				ptM3[X] = pt1[X] - dM3[0];
				ptM3[Y] = ptM1[Y];
				ptM3[Z] = pt1[Z] + dM3[2];
				
				ptM4[X] = pt1[X] + dX + dM4[0];
				ptM4[Y] = ptM3[Y];
				ptM4[Z] = ptM3[Z];
				
				int[] id = new int[4];
				
				id[0] = createSimpleBnd(ptM1, type, index, begDirM1);
				id[1] = createSimpleBnd(ptM2, type, index, begDirM2);				
				id[2] = createSimpleBnd(ptM3, type, index, begDirR);
				id[3] = createSimpleBnd(ptM4, type, index, begDirR1);

				ms.WriteInts(id);
				var ms1 = new global::SupportClass.MemoryStream();
				ms1.WriteInts(id);
				
				// firstIndex skips the drawer that holds the first four fasteners; it is 0 from
				// the next section on.
				int firstIndex = 1;
				int[] id2 = new int[1];
				int[] id1 = new int[1];
				
				for (int j = i; j < wCupe._sec.Length; j++)
				{
					if (wCupe._sec[j].drawer != null && wCupe._sec[j].drawer.Length > 0)
					{
				        // Depth and width are taken again from each section's first drawer.
				        dZ = wCupe._sec[j].drawer[0].d_depth - wCupe._sec[j].drawer[0].f_thickness - wCupe._sec[j].drawer[0].b_wallthickness;
				        dX = wCupe._sec[j].drawer[0].b_width - 2 * wCupe._sec[j].drawer[0].b_wallthickness;
						for (int k = firstIndex; k < wCupe._sec[j].drawer.Length; k++)
						{
							if (dimStyle == 2)
								heightDelta = wCupe._sec[j].drawer[k].b_height / 2;
							else
								heightDelta = 0;
							pt1[X] = pt[X] + wCupe._sec[j].drawer[k].deltawall + wCupe._sec[j].drawer[k].d_deltaside + wCupe._sec[j].drawer[k].b_wallthickness;
							pt1[Y] = pt[Y] + wCupe._sec[j].drawer[k].height + wCupe._sec[j].drawer[k].d_deltadown + wCupe._sec[j].drawer[k].b_botthickness;
							pt1[Z] = pt[Z] - wCupe._sec[j].drawer[k].f_thickness - wCupe._sec[j].drawer[k].deltaSec;
							
							ptN1[X] = pt1[X] - dM1[0];
							ptN1[Y] = pt1[Y] + heightDelta + bindingPos[0];
							ptN1[Z] = pt1[Z] - dZ - dM1[2];
							
							ptN2[X] = pt1[X] + dX + dM2[0];
							ptN2[Y] = ptN1[Y];
							ptN2[Z] = ptN1[Z];
							
							ptN3[X] = pt1[X] - dM3[0];
							ptN3[Y] = ptN1[Y];
							ptN3[Z] = pt1[Z] + dM3[2];
							
							ptN4[X] = pt1[X] + dX + dM4[0];
							ptN4[Y] = ptN3[Y];
							ptN4[Z] = ptN3[Z];

							// Each copy is made from the first drawer's fasteners, moved by the
							// offset between its point and the new drawer's.
							id1[0] = id[0];
							bCAD.translate(id1, id2, true, ptM1, ptN1);
							ms.WriteInt(id2[0]);
							ms1.WriteInt(id2[0]);
							
							id1[0] = id[1];
							bCAD.translate(id1, id2, true, ptM2, ptN2);
							ms.WriteInt(id2[0]);
							ms1.WriteInt(id2[0]);

							id1[0] = id[2];
							bCAD.translate(id1, id2, true, ptM3, ptN3);
							ms.WriteInt(id2[0]);
							ms1.WriteInt(id2[0]);

							id1[0] = id[3];
							bCAD.translate(id1, id2, true, ptM4, ptN4);
							ms.WriteInt(id2[0]);
							ms1.WriteInt(id2[0]);
						}
					}
					firstIndex = 0;
					pt[X] += wCupe._sec[j].width + wCupe.vertThickness;
				}
				// ms1 holds every drawer fastener. X and Z of the two points match, so the extra
				// copies move along Y by bindingPos[i] - bindingPos[0].
				if (bindingPos.Length > 1)
				{
					ms1.Position = 0;
					id1 = ms1.ReadInts((int)(ms1.Length/4));
					id2 = new int[id1.Length];
					
					pt[X] = pt1[X];
					pt[Z] = pt1[Z];
					pt[Y] = bindingPos[0];
					for (i = 1; i < bindingPos.Length; i++)
					{
						pt1[Y] = bindingPos[i];
						bCAD.translate(id1, id2, true, pt, pt1);
						ms.WriteInts(id2);
					}
				}
			}
		}
		
		private void  translate(bCADEditor ctxt, int[] from, int[] to, bool copy, double[] point1, double[] point2)
		{
			bCAD.translate(from, to, copy, point1, point2);
			for (int i = 0; i < to.Length; i++)
                FurUtil.setSameObjectCommentName(ctxt, to[i], true);
		}

		
		/// <summary>
		/// Returns two offsets for a fastener type: for angles, none; for screws, the parent
		/// thickness and half the body thickness; for shelf holders, minus half the catalogue
		/// holder's diameter; for dowels, half the body thickness. Any other type gives zeros.
		/// </summary>
		private double[] getBindingDelta(int type, int index, double bodyThickness, double parentThickness)
		{
			var deltaAR = new double[2];
			switch (type)
			{
				
				case SimpleBinding.ANGLE_A: 
				case SimpleBinding.ANGLE_B: 
					deltaAR[0] = deltaAR[1] = 0;
					break;
                
				case SimpleBinding.CSS: 
				case SimpleBinding.CYLSCREW: 
				case SimpleBinding.WOODSCREW:
					deltaAR[0] = parentThickness;
					deltaAR[1] = bodyThickness / 2;
					break;
				
				case SimpleBinding.SHELFHOLDERA: 
					deltaAR[0] = 0;
					deltaAR[1] = - bnd.sHoldA[index].d / 2;
					break;
				
				case SimpleBinding.DOWEL: 
					deltaAR[0] = 0;
					deltaAR[1] = bodyThickness / 2;
					break;
			}
			return deltaAR;
		}
		
		/// <summary>
		/// Draws one fastener of the given type from catalogue entry index at bp in the given
		/// direction, and returns its id. Angle fasteners also receive the current transform. Types
		/// not listed return -1.
		/// </summary>
		private int createSimpleBnd(double[] bp, int type, int index, int direction)
		{
		    int result = -1;
			
			switch (type)
			{
				
				case SimpleBinding.ANGLE_A: 
					result = bndDraw.createFasteningAngleA(bp, bnd.fAngleA[index], direction, _tf, true);
					break;
				
				case SimpleBinding.ANGLE_B: 
					result = bndDraw.createFasteningAngleB(bp, bnd.fAngleB[index], direction, _tf, true);
					break;
				
				case SimpleBinding.CSS: 
					result = bndDraw.createCSScrew(bp, bnd.cSunkScrew[index], direction, true);
					break;
				
				case SimpleBinding.CYLSCREW: 
					result = bndDraw.createCylScrew(bp, bnd.cylScrew[index], direction, true);
					break;
				
				case SimpleBinding.WOODSCREW: 
					result = bndDraw.createWoodScrew(bp, bnd.woodScrew[index], direction, true);
					break;				
				
				case SimpleBinding.SHELFHOLDERA: 
					result = bndDraw.createShelfHolderA(bp, bnd.sHoldA[index], direction, true);
					break;
				
				case SimpleBinding.DOWEL: 
					result = bndDraw.createDowel(bp, bnd.dowel[index], direction, true);
					break;
				
			}
			return result;
		}
		
		/// <summary>
		/// Left-pads the counter with zeros to three digits and appends it to the fixed part.
		/// Example: "W" with 7 gives "W007", and 1234 stays "W1234".
		/// </summary>
		private string getCode(string fixedPart, int code)
		{
			string tmp = "" + code;
			int size;
			if ((size = tmp.Length) < 3)
			{
				for (int i = 0; i < 3 - size; i++)
					tmp = '0' + tmp;
			}
			return fixedPart + tmp;
		}
			
		/// <summary>
		/// The order of steps matters: delta must be known before any board is built, and parts are
		/// coded in creation order from a counter reset here. Returns null when no id was written.
		/// </summary>
		public virtual int[] createWardroabeCupeObjects(double[] bp)
		{
			int[] result = null;
			code = 1;
			ms.SetLength(0);
			// Colour and layer are set once, before the first board, and apply to everything built
			// below.
			bCAD.setColor(m_BrdColor);
			FurUtil.setActiveLayer(BOARDLAYER);
			getDelta();
			createVertBoard(bp);
			createTopBottom(bp);
			createCover(bp);
			createDoor(bp);
			createRearSide(bp);
			createShelf(bp);
			createDrawer(bp);
			createBinding(bp);
			if (ms.Length > 0)
			{
				ms.Position = 0;
				// Each id takes 4 bytes in the stream.
				result = ms.ReadInts((int) (ms.Length / 4));
			}
			return result;			
		}
		
		/// <summary>
		/// Groups all created objects and names the group after the model. It stores width, height
		/// and depth followed by the serialised model under WCUPE_GUID, and the base point under
		/// WCUPE_VERT. Returns -1 when nothing was created.
		/// </summary>
		public virtual int createWardroabeCupe(double[] bp)
		{
			int group = - 1;
			int[] ids = createWardroabeCupeObjects(bp);
			if (ids != null)
			{
				group = bCAD.makeGroup(ids);
				FurUtil.setSameObjectCommentName(ctxt, group, wCupe.name);
                global::SupportClass.MemoryStream msd = new global::SupportClass.MemoryStream();
                msd.WriteDouble(wCupe.cupeW);
                msd.WriteDouble(wCupe.cupeH);
                msd.WriteDouble(wCupe.cupeD);
				msd.WriteBytes(ReadWriteWardroabe.writeData(wCupe));

                msd.Position = 0;
                
                bCAD.setObjectData(group, WCUPE_GUID, msd.ReadBytes((int)msd.Length));
                bCAD.setObjectVertices(group, WCUPE_VERT, bp);

            }
			return group;
		}
		/// <summary>
		/// Keys under which createWardroabeCupe stores the model data and the base point on the
		/// group.
		/// </summary>
		public static System.Guid WCUPE_GUID = StdGuids.WardroabeCupeGuid;
		
		public static System.Guid WCUPE_VERT = StdGuids.WardroabeCupeVertexGuid;
	}
}

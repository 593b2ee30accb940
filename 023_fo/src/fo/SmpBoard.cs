/*
 * Models a rectangular board whose four corners can each be plain, chamfered or rounded. Its edge
 * array holds one entry per side plus one per non-simple corner, in the slot order bottom, LB,
 * left, LT, top, RT, right, RB. The board is serialized as a tagged binary record attached to a
 * CAD object under a GUID, with base points under a second GUID, and is read back with a fallback
 * to an older untagged layout. valid() fits sizes to the edge profiles and leaves edgevert filled,
 * and createBoard then meshes the sides, corners and faces before applying textures.
 */
using System;
using CyteRel.bCAD4;
using drarebex.util;
using drarebex.sys;
using drarebex.geom;
using fo.material;
using CyteRel;
using fo.Edges;
using ContBase;
using System.Collections.Generic;
using MemoryStream = SupportClass.MemoryStream;

namespace fo
{
	/// <summary>
	/// Corners, sizes and flags live here; _edge, _holes, sizes, materials and the bCAD mesh
	/// helpers are inherited and used by nearly every method below.
	/// </summary>
	public class SmpBoard : BoardObject
	{
		/// <summary>
		/// Key for the tagged record from writeData(); isThisType and createObjectsFromArray use
		/// the same StdGuids value directly.
		/// </summary>
		protected internal static Guid saveDataGuid = StdGuids.SimpleBoardGuid;
		/// <summary>
		/// Key for the 12-value base-point array (origin, then points along A, B and thickness)
		/// that writeData(int, ...) stores and readData(int) reloads.
		/// </summary>
		protected internal static Guid saveVertGuid = StdGuids.BoardBasepointsGuid;
		
		/**
		 * corners for board
		 */		
		public Corner cnLT;
		/// <summary>
		/// Corners are replaced, not edited, by setSmpBoardData and readData. A corner whose
		/// ObjState is non-zero inserts one extra _edge slot directly after the side that precedes
		/// it.
		/// </summary>
		public Corner cnLB;
		public Corner cnRT;
		public Corner cnRB;
		public int serNum;	//serial number
		/// <summary>
		/// Copied by the copy constructor only; writeData does not store it.
		/// </summary>
		public bool _textureByLen;
		/// <summary>
		/// When true, createBoard takes the createSimpleBoard path, which ignores edge profiles and
		/// builds flat side strips.
		/// </summary>
		public bool simple = true;
		/// <summary>
		/// Passed to Edge.getPoints in valid() when sampling profiles; readDataOld sets 6 for the
		/// oldest layout.
		/// </summary>
		public int edgeSeg = -1;	//count of segment around edge
		/// <summary>
		/// aMin/bMin are lower limits for aSize/bSize, and readData raises the sizes up to them.
		/// setSmpBoardData, valid and calculateMinSizeByCorners floor them at
		/// FurnitureObject.tolerance.
		/// </summary>
		public double aMin;
		public double bMin;
		/// <summary>
		/// One vertex array per _edge slot. valid() and createSimpleBoard fill it, validHole and
		/// createBoard read it, and createBoard sets it to null at the end, so validHole needs a
		/// valid() call just before it.
		/// </summary>
		protected internal double[][] edgevert;	//contour for exturding in 3D
		/// <summary>
		/// Set by readData(int), fromBCAD and createObjectsFromArray before parsing. It makes the
		/// size clamp compare against SizeA/SizeB and triggers hole, milling and sawcut correction;
		/// both readers clear it when they finish.
		/// </summary>
		private bool m_setSizeFromVert = false;
		
		//constants
		private const int VERSION = 0x10082000;
		/// <summary>
		/// Written first by writeData(). readData sends any record that starts with a different int
		/// to readDataOld; VERSION is recognised only inside readDataOld.
		/// </summary>
		private const int VERSION1 = 0x4122000;
		/// <summary>
		/// When false, tag 1005 is consumed but its value dropped, because the name was already
		/// taken from the CAD object kind; readData sets it back to true after that tag.
		/// </summary>
		private bool m_readNameFromStream = true;
		
		/// <summary>
		/// Starts from a default SmpBoardData, so a new board gets its corners, sizes and materials
		/// through the same setter used for edits.
		/// </summary>
		public SmpBoard(bCADEditor ctxt):base(ctxt)
		{
			setSmpBoardData(new SmpBoardData());
		}

		/**
		 * board copy constructor
		 * @param board
		 */		
		public SmpBoard(SmpBoard board):base(board)
		{
			// Corners and each Edge are duplicated through their copy constructors, so the copy
			// can be changed without touching the source; every other field comes from
			// base(board).
			_textureByLen = board._textureByLen;
			cnLT = new Corner(board.cnLT);
			cnLB = new Corner(board.cnLB);
			cnRT = new Corner(board.cnRT);
			cnRB = new Corner(board.cnRB);
			serNum = board.serNum;
			simple = board.simple;
			edgeSeg = board.edgeSeg;
			aMin = board.aMin;
			bMin = board.bMin;
			// Each source Edge is copied separately, so the two boards never share an edge array.
			if(board._edge!=null)
			{
				_edge = new Edge[board._edge.Length];
				for(int i=0;i<board._edge.Length;i++)
				{
					_edge[i] = new Edge(board._edge[i]);
				}
			}else
			{
				board._edge = null;
			}
		}
		
		/// <summary>
		/// Guid.Empty never counts as equal, not even to another Guid.Empty.
		/// </summary>
		bool isGuidEquals( Guid g1, Guid g2 )
		{
			if( g1 == Guid.Empty || g2 == Guid.Empty )
				return false;		
			return g1 == g2;
		}

		/// <summary>
		/// add counts every change. removeCovering clears the present covers first, so new covers
		/// are then always applied: with both covers present, removeCovering true and two new
		/// materials, add grows by 4. Without removeCovering an existing cover is never replaced.
		/// </summary>
		public void SetCoverMaterial( Material faceMaterial, Material backMaterial, ref int add, bool removeCovering)
		{
			if(removeCovering && FaceMaterial!=null)
			{
				FaceMaterial = null;
				add++;
			}
			if(removeCovering && BackMaterial!=null)
			{
				BackMaterial = null;
				add++;
			}
			if(backMaterial!=null && BackMaterial==null)
			{
				BackMaterial = backMaterial;
				add++;
			}
			if(faceMaterial!=null && FaceMaterial==null)
			{
				FaceMaterial = faceMaterial;
				add++;
			}
		}

		/// <summary>
		/// Works on the edges returned by getEdgesForObjects. With removeEdges every edge counts
		/// one change, even one already without material; a new material lands only on edges that
		/// are left without one.
		/// </summary>
		public void SetEdgeMaterial( Material edgeMat, ref int add, bool removeEdges)
		{
			Edge[] edges = getEdgesForObjects();
			if(edges!=null)
			{
				for(int i=0; i<edges.Length; i++)
				{
					Edge edge = edges[i];
					if(removeEdges)
					{
						edge._material = null;
						add++;
					}
					
					if(edgeMat!=null && edge._material==null)
					{
						edge._material = edgeMat;
						add++;
					}
				}
			}
		}	

		/// <summary>
		/// Builds a contour-based FigBoard carrying this board's identity, covers and outline. Its
		/// thickness is recomputed from the copied materials rather than taken from _thickness.
		/// </summary>
		public virtual FigBoard ConvertToFigBoard()
		{
			FigBoard result = new FigBoard(FurnitureObject._ctxt);
			result.Name = this.Name;
			result.Code = this.Code;
			result.Comment = this.Comment;
			result._convertedID = this.ObjID;
			Material tmpMat;
			tmpMat = this.CoreMaterial;
			if(tmpMat!=null)
				result.CoreMaterial = this.CoreMaterial;
			tmpMat = this.BackMaterial;
			if(tmpMat!=null)
				result.BackMaterial = tmpMat;
			tmpMat = this.FaceMaterial;
			if(tmpMat!=null)
				result.FaceMaterial = tmpMat;
			result.setThickness(result.ThicknessByMaterials);
			result.textureAngle = this.textureAngle;
			ContBase.Contour cont = this.getBoardContour();

			// The main path is reversed before it is handed over, so the FigBoard's contour runs
			// opposite to getBoardContour's order.
			ContPath p = cont.MainContour.getReversePath();
			cont.MainContour = p;
			result.setContour(cont, false);
			
			// The edges go over in the reversed order that getEdgesForObjects produces.
			Edge[] edges = getEdgesForObjects();
			result.setEdges(edges);
			
			// _holes is an array, so the FigBoard ends up holding the same array object as this
			// board.
			result._holes = this._holes;
			result.m_ss = this.m_ss;
			result.m_fm = this.m_fm;
			result.botNorm = this.botNorm;
			result.ObjectColor = this.ObjectColor;
			return result;
		}

		/// <summary>
		/// Walks the fixed slot order of _edge. pos moves past every side slot whether or not that
		/// side has length, but past a corner slot only when SideExistCorner accepts the corner.
		/// Only sides and corners that exist are collected, and the list is reversed at the end.
		/// Example: 600x400 with only LB chamfered 30x20 collects slots 0,1,2,3,4 and returns them
		/// as 4,3,2,1,0.
		/// </summary>
		public Edge[] getEdgesForObjects()
		{
			List<Edge> edgesList = new List<Edge>(8);
			int pos=0;

			if(this.SideExistBottom()) { edgesList.Add(this._edge[pos]); }pos++;
			if(this.SideExistCorner(this.cnLB)){ edgesList.Add(this._edge[pos++]); }
				
			if(this.SideExistLeft()) { edgesList.Add(this._edge[pos]); }pos++;
			if(this.SideExistCorner(this.cnLT)){ edgesList.Add(this._edge[pos++]); }
			
			if(this.SideExistTop()) { edgesList.Add(this._edge[pos]); }pos++;
			if(this.SideExistCorner(this.cnRT)){ edgesList.Add(this._edge[pos++]); }

			if(this.SideExistRight()) { edgesList.Add(this._edge[pos]); }pos++;
			if(this.SideExistCorner(this.cnRB)){ edgesList.Add(this._edge[pos++]); }
			
			edgesList.Reverse();							
			return edgesList.ToArray();
			
		}

		/// <summary>
		/// Corners, strings and materials are duplicated from data, while data.aMin/bMin are
		/// clamped in place, so the caller's object changes too. string.Copy throws on a null name,
		/// code or comment.
		/// </summary>
		public virtual void setSmpBoardData(SmpBoardData data)
		{
			cnLT = new Corner(data.cnLT);
			cnLB =new Corner(data.cnLB);
			cnRT =new Corner(data.cnRT);
			cnRB = new Corner(data.cnRB);
			Name = string.Copy(data.name);
			Code = string.Copy(data.code);
			Comment = string.Copy(data.comment);
			// Sizes and thickness go through their setters, unlike aMin/bMin, which are plain
			// field writes below.
			setSizeA(data.aSize);
			setSizeB(data.bSize);
			if(data.aMin<FurnitureObject.tolerance)data.aMin = FurnitureObject.tolerance;
			if(data.bMin<FurnitureObject.tolerance)data.bMin = FurnitureObject.tolerance;
			aMin = data.aMin;
			bMin = data.bMin;
			setThickness(data.thickness);
			materialFace = getMaterial(data.materialFace);
			materialBack = getMaterial(data.materialBack);
			materialCore = getMaterial(data.materialCore);
			textureAngle = data.textureAngle;
			Segm = data.segm;
			edgeSeg = data.edgeSeg;
			botNorm = data.botNorm;
			simple = data.simple;
			serNum = data.serNum;
			m_drawCenterLine = data.drawCenterLine;
		}
		
		/// <summary>
		/// Snapshot for editing and validation. Corners, strings and materials are copied, but
		/// data.edge is this board's own _edge array, so changes made through it reach the board.
		/// </summary>
		public virtual SmpBoardData getSmpBoardData()
		{
			SmpBoardData data = new SmpBoardData();	
	
			data.cnLT = new Corner(this.cnLT);
			data.cnLB =new Corner(this.cnLB);
			data.cnRT =new Corner(this.cnRT);
			data.cnRB = new Corner(this.cnRB);
			data.name = string.Copy(Name);
			data.code = string.Copy(Code);
			data.comment = string.Copy(Comment);
			data.aSize = this.aSize;
			data.bSize = this.bSize;
			data.aMin = this.aMin;
			data.bMin = this.bMin;
			data.thickness = this._thickness;
			data.materialFace = getMaterial(materialFace);
			data.materialBack = getMaterial(materialBack);
			data.materialCore = getMaterial(materialCore);
			
			data.textureAngle = textureAngle;
			data.setSegmentQty(this._segm);
			data.edgeSeg = this.edgeSeg;
			data.edge = this._edge;
			data.botNorm = this.botNorm;
			data.simple = this.simple;
			data.serNum = this.serNum;
			data.drawCenterLine = m_drawCenterLine;
			return data;
		}

		/// <summary>
		/// Null-preserving copy, used wherever a Material must not be shared between objects.
		/// </summary>
		private Material getMaterial(Material material)
		{
			if(material ==null)
				return null;
			return new Material(material);
		}

		/// <summary>
		/// Stores the caller's array itself. Its slot order must match the corner states, with one
		/// extra entry per non-simple corner.
		/// </summary>
		public virtual void setEdges(Edge[] edge)
		{
			_edge = edge;	
		}

		/// <summary>
		/// Outline at the origin. When the bottom is not the normal side and changePlane is set,
		/// the outline is mirrored using aSize so it matches the flipped board.
		/// </summary>
		public override double[] getContourVertices()
		{
			double[] vert = getContourVertices(cnLB, cnLT, cnRT, cnRB, aSize, bSize, 0, 0);
			if(!botNorm && changePlane)
				mirrorVert(vert, aSize);
			return vert;
		}

		/// <summary>
		/// Concatenates the corner vertex runs LB, LT, RT, RB, each corner with its own pair of
		/// flags, then repeats the first point so the polyline closes. A non-zero shift moves every
		/// point afterwards; validHole uses this to place the reduced outlines.
		/// </summary>
		public virtual double[] getContourVertices(Corner LB, Corner LT, Corner RT, Corner RB, double xSize, double ySize, double xShift, double yShift)
		{
			double[] vert = LB.getCornerVert(xSize, ySize, false, false, _segm);
			double[] b = LT.getCornerVert(xSize, ySize, true, false, _segm);
			vert = FurUtil.appendArrays( vert, b);
			b = RT.getCornerVert(xSize, ySize, true, true, _segm);
			vert = FurUtil.appendArrays(vert, b);
			b = RB.getCornerVert(xSize, ySize, false, true, _segm);
			vert = FurUtil.appendArrays(vert, b);
			
			b = new double[] { vert[0], vert[1], vert[2] };
			vert = FurUtil.appendArrays(vert, b);
			if(xShift!=0 || yShift!=0)
				FurUtil.shiftVert(vert, xShift, yShift, 0);
			return vert;
		}	

		/// <summary>
		/// Draws the outline as a CAD polyline in clr3D and returns its id, or -1 when no vertices
		/// were produced.
		/// </summary>
		public virtual int createContur()
		{
			int obj = -1;
			double[] vert = getContourVertices();
			if(vert != null)
			{
				bCAD.setColor(clr3D);
				obj = bCAD.createPLine(vert);
			}
			return obj;
		}

		/// <summary>
		/// Marks the board centre with a vertical line through the thickness and two crossing arms
		/// of length 2*delta, on the bottom face when botNorm and on the top face otherwise. For
		/// 600x400, delta = min(60, 40) = 40. Line width and colour are restored afterwards, and
		/// the three lines are grouped under ObjID.
		/// </summary>
		private void createCross(double[] bP)
		{
			if(!m_drawCenterLine)return;
			
			int[] obj = new int[3];
			double[] p1 = new double[]{ bP[0]+aSize/2, bP[1]+bSize/2, bP[2]};
			double[] p2 = new double[]{ p1[0], p1[1], p1[2]+_thickness};
			bCAD.setLinePattern("Solid");
			double width = bCAD.setLineWidth(0);
			int color = bCAD.setColor(clr3D);
			obj[0] = bCAD.createLine(p1, p2);
			// Brings p1 and p2 to the same height so the arms lie flat on one face.
			if(botNorm)
				p2[2] = p1[2]; 
			else
				p1[2] = p2[2];
			double delta = Math.Min(aSize/10, bSize/10);
			p1[0]-=delta;
			p2[0]+=delta;
			obj[1] = bCAD.createLine(p1, p2);
			// Returns x to the centre, then reuses p1/p2 for the arm along Y.
			p1[0]+=delta;
			p2[0] = p1[0];
			p1[1]-=delta;
			p2[1]+=delta;
			obj[2] = bCAD.createLine(p1, p2);
			bCAD.makeGroup(ObjID, obj);
			bCAD.setLineWidth(width);
			bCAD.setColor(color);
		}

		/// <summary>
		/// Sweeps a profile about Z around basePoints in nSeg steps, giving nSeg+1 copies in one
		/// array. The unrotated profile fills the last slot, and each step writes one slot earlier
		/// with start plus the accumulated step. Example: nSeg 4 and angle PI/2 put the original in
		/// slot 4, start+PI/8 in slot 3, and start+PI/2 in slot 0.
		/// </summary>
		private double[] getRevolve(double[] basePoints, double[] vert, double start, double angle, int nSeg)
		{
			int n = vert.Length;
			double[] result = new double[n*(nSeg+1)];
			double[] vert2 = new double[n];
			double delAngle = angle/nSeg;
			double curAngle = start;
			int pos = n*nSeg;
			
			Vectmatr.vectCopy(result, vert, pos, 0, n);
			for(int i = 0; i<nSeg; i++)
			{
				pos -= n;
				curAngle +=delAngle;
				Vectmatr.arrayCopy(vert2, vert, n);
				FurUtil.rotateZAxis(basePoints, vert2, curAngle);
				Vectmatr.vectCopy(result, vert2, pos,0,n);
			}
			return result;
		}
	
		/// <summary>
		/// Builds fan edge triples (from, to, flag) between an apex and count consecutive vertices.
		/// Spokes to the apex are always invisible; rim edges are invisible only with
		/// fullInvisible. Example: count 3 and begVert 10 give
		/// (apex,10),(10,11),(apex,11),(11,12),(apex,12), which is 15 ints. A count below 2 returns
		/// null.
		/// </summary>
		private int[] get_EXT3D_Edge(int count, int apex, int begVert, bool fullInvisible)
		{
			if(count < 2)
			{
				return null;
			}
			
			int[] result = new int[count*6-3];
			int pos=0;
			
			int invisibleEdge1 = EXT3D.INVISIBLE;
			int invisibleEdge2 = (fullInvisible) ? EXT3D.INVISIBLE:0;
			
			int i;
			for(i= 0; i<count-1; i++)
			{
				result[pos++] = apex; 
				result[pos++] = begVert + i; 
				result[pos++] = invisibleEdge1; 
				result[pos++] = begVert + i;
				result[pos++] = begVert + i + 1;
				result[pos++] = invisibleEdge2;
			}	
			
			result[pos++] = apex; 
			result[pos++] = begVert + i;
			result[pos++] = invisibleEdge1;
			return result;
		}
		
		/// <summary>
		/// Each face takes three edge indices, and the start steps by two because neighbouring
		/// faces share a spoke. Example with begin 0 and two faces: clockwise gives 0,1,2,2,3,4,
		/// otherwise 2,1,0,4,3,2.
		/// </summary>
		private int[] get_EXT3D_Faces(int begin_edge, int face_count, bool clockwise)
		{
			int[] result = new int[face_count*3];
			int pos = 0;
			int begin = begin_edge;
			if(clockwise)
			{
				for(int i=0; i<face_count; i++)
				{
					result[pos++] = begin;
					result[pos++] = begin+1;
					begin+=2;
					result[pos++] = begin;
				}
			}else
			{
				for(int i=0; i<face_count; i++)
				{
					result[pos++] = begin+2;
					result[pos++] = begin+1;
					result[pos++] = begin;
					begin+=2;
				}
			}
			
			return result;
		}

		/// <summary>
		/// Joins the four corner runs into one flat list. A corner without a run (getPoints
		/// returned null) contributes its centre point c[i]. The point count is summed first so the
		/// array is allocated once, and clockwise passes the result through
		/// BoardUtil.changeVertDir.
		/// </summary>
		private double[] getBoardVert(double[][] c, Corner[] corner, bool[] leftAr, bool[] downAr,
			double[] angleStart, double[] angleEnd,  int segm, bool clockwise)
		{
			int a = 0;
			double[][] bVert = new double[4][];
			for(int i=0; i<4; i++)
			{
				bVert[i]= getPoints(c[i], corner[i], angleStart[i], angleEnd[i], segm, leftAr[i], downAr[i]);
			}
			for(int i=0; i<4; i++)
			{
				if(bVert[i]!=null)
				{
					a+=bVert[i].Length/3;
				}else a++;
			}
			double[] b = new double[3*a];
			int pos=0;
			
			for(int i=0; i<4; i++)
			{
				if(bVert[i]!=null)
				{
					int n = bVert[i].Length/3;
					for(int k=0; k<n; k++)
					{
						Vectmatr.vectCopy(b, bVert[i], pos*3 , k*3);
						pos++;
					}
				}else
				{
					Vectmatr.vectCopy(b, c[i], pos*3, 0);
					pos++;
				}
			}
			
			if(clockwise)
			{
				BoardUtil.changeVertDir(b);
			}
			return b;
		}

		/// <summary>
		/// Face outline. Corner centres sit deltaX/deltaY from the origin and are inset by each
		/// corner's Hsize/Vsize, in the order LB, RB, RT, LT. Arcs use the quarter ranges
		/// PI..3PI/2, 3PI/2..2PI, 0..PI/2 and PI/2..PI. Example 600x400 with LB Hsize = Vsize = 50:
		/// cp[0] = (50, 50, 0) and cp[1] = (600 - RB.Hsize, RB.Vsize, 0).
		/// </summary>
		private double[] getPlaneVert(double deltaX, double deltaY, SmpBoardData data, bool clockwise)
		{
			Corner[] corner = new Corner[] { data.cnLB, data.cnRB, data.cnRT, data.cnLT };
			
			bool[] left = new bool[] { true, false, false, true };
			
			bool[] down = new bool[]{ true, true, false, false };
			
			double[] radSet1 = new double[] { Math.PI, 3.0*Math.PI/2.0, 0, Math.PI/2.0 };
			
			double[] radSet2 = new double[] { 3.0*Math.PI/2.0, 2.0*Math.PI,  Math.PI/2.0, Math.PI };
			
			double[][] cp = new double[4][];
			int i;
			for(i = 0; i<4; i++)
			{
				cp[i] = new double[3];
			}

			cp[0][0] = deltaX + data.cnLB.Hsize;
			cp[0][1] = deltaY + data.cnLB.Vsize;
			cp[0][2] = 0;
			cp[1][0] = deltaX + data.aSize - data.cnRB.Hsize;
			cp[1][1] = deltaY + data.cnRB.Vsize;
			cp[1][2] = 0;
			cp[2][0] = deltaX + data.aSize - data.cnRT.Hsize;
			cp[2][1] = deltaY + data.bSize - data.cnRT.Vsize;
			cp[2][2] = 0;
			cp[3][0] = deltaX + data.cnLT.Hsize;
			cp[3][1] = deltaY + data.bSize - data.cnLT.Vsize;
			cp[3][2] = 0;
			
			return getBoardVert(cp, corner, left,
				down, radSet1, radSet2, data.segm, clockwise);
		}
			
		/// <summary>
		/// Returns null for a simple corner, an arc polyline for a round one, and two points for a
		/// chamfer. Any other state, including inner round, also gives null. The chamfer starts
		/// from d1 = c - (ChamferH, 0) and d2 = c - (0, ChamferV); a right-hand corner moves d1
		/// across by 2*ChamferH and an upper corner moves d2 up by 2*ChamferV. RB and LT swap the
		/// pair so the points follow the outline's direction. Example LB with c = (30, 20) and legs
		/// 30/20 gives (0, 20), then (30, 0).
		/// </summary>
		private double[] getPoints(double[] c, Corner corner, double start,
			double end, int seg, bool left, bool down)
		{
			double[] result = null;
			switch(corner.ObjState)
			{
				case Corner.stateSimple:
					break;
				case Corner.stateChamfer:
					double[] d1 = new double[]
					{ c[0] - corner.ChamferH, c[1] , c[2] };
					double[] d2 = new double[] { c[0], c[1] - corner.ChamferV, c[2] };
					result = new double[] { d1[0], d1[1], d1[2], d2[0], d2[1], d2[2] };

					if(!left)
					{
						result[0]+=2.0*corner.ChamferH;
						if(down)
						{
							double[] tmp = new double[3];
							Vectmatr.vectCopy(tmp, result);
							Vectmatr.vectCopy(result, result, 0, 3);
							Vectmatr.vectCopy(result, tmp, 3,0);
						}
					}
					if(!down)
					{
						result[4]+=2.0*corner.ChamferV;
						if(left)
						{
							double[] tmp = new double[3];
							Vectmatr.vectCopy(tmp, result);
							Vectmatr.vectCopy(result, result, 0, 3);
							Vectmatr.vectCopy(result, tmp, 3,0);
						}
					}
					break;
				case Corner.stateRound:
					result = Math3D.arcToPLine(c, corner.Radius, start, end, seg);
					break;
				default:break;
			}
			return result;
		}
		
		/// <summary>
		/// For a chamfer, derives from absDelta the increase of ChamferV (delta[1]) and of ChamferH
		/// (delta[0]); other states get null. Example with ChamferH 30, ChamferV 40 and absDelta 3:
		/// ratio 10, hypotenuse 50, delta[1] = 5, ratio becomes 1.125, delta[0] = 3.75.
		/// </summary>
		private double[] getDeltaXY(Corner corner, double absDelta)
		{
			if(corner.ObjState!=Corner.stateChamfer)
			{
				return null;
			}
			double[] delta = new double[2];
			double dXabs = corner.ChamferH;
			double dYabs = corner.ChamferV;
			double ratio = dXabs/absDelta;
			double hipotenusa = Math.Sqrt(dXabs*dXabs+dYabs*dYabs);
			delta[1] = hipotenusa/ratio;
			ratio = 1+(delta[1])/dYabs;
			delta[0] = dXabs*(ratio-1);
			return delta;
		}

		/// <summary>
		/// Record layout: VERSION1, the material list, then tag/value pairs 1001..1023, optional
		/// blocks 1024..1026, and -1000 as terminator. Materials are stored as indices into the
		/// list, so every material must be collected before any index is written. Any exception
		/// yields an empty array rather than a partial record.
		/// </summary>
		public virtual byte[] writeData()
		{
			MemoryStream stream = new MemoryStream();
			
			try
			{
				//fill materials list
				MaterialsList list = new MaterialsList();
				
				list.addMaterial(materialFace);
				list.addMaterial(materialBack);
				list.addMaterial(materialCore);
				
				// _edge must be non-null here. The same array is written again under tag 1021,
				// with each edge's material given as a list index.
				for(int i=0;i<_edge.Length; i++)
				{
					list.addMaterial(_edge[i]._material);
				}
				
				if(_holes!=null)
				{
					for(int i=0; i<_holes.Length;i++)
					{
						if(_holes[i]._edge !=null)
						{
							for(int j =0; j<_holes[i]._edge.Length; j++)
							{
								list.addMaterial(_holes[i]._edge[j]._material);
							}
						}
					}
				}
				
				//end fill materials list
				stream.WriteInt(VERSION1);
				// readData resolves material ids only after its 1100000 case has read the list, so
				// the list stays ahead of tags 1012..1014 and 1021.
				list.writeData(stream);
				// Corners carry a bare int tag followed by the corner's own payload; the scalar
				// fields go through SimpleData together with their tag.
				stream.WriteInt(1001);
				this.cnLT.writeData(stream);
				stream.WriteInt(1002);
				this.cnLB.writeData(stream);
				stream.WriteInt(1003);
				this.cnRT.writeData(stream);
				stream.WriteInt(1004);
				this.cnRB.writeData(stream);
				SimpleData.writeSimpleData(stream, 1005, Name);
				SimpleData.writeSimpleData(stream, 1006, Code);
				SimpleData.writeSimpleData(stream, 1007, aSize);
				SimpleData.writeSimpleData(stream, 1008, bSize);
				SimpleData.writeSimpleData(stream, 1009, aMin);
				SimpleData.writeSimpleData(stream, 1010, bMin);
				SimpleData.writeSimpleData(stream, 1011, _thickness);
				SimpleData.writeSimpleData(stream, 1012, list.getIndex(materialFace));
				SimpleData.writeSimpleData(stream, 1013, list.getIndex(materialBack));
				SimpleData.writeSimpleData(stream, 1014, list.getIndex(materialCore));
				SimpleData.writeSimpleData(stream, 1015, textureAngle);
				SimpleData.writeSimpleData(stream, 1016, _segm);
				SimpleData.writeSimpleData(stream, 1017, edgeSeg);
				SimpleData.writeSimpleData(stream, 1018, botNorm);
				SimpleData.writeSimpleData(stream, 1019, simple);
				SimpleData.writeSimpleData(stream, 1020, serNum);
				// The count follows tag 1021, then each edge's payload with no tag of its own, so
				// readData reads exactly that many edges.
				SimpleData.writeSimpleData(stream, 1021, _edge.Length);
				for(int i=0; i<_edge.Length; i++)
				{
					_edge[i].writeData(stream, list);
				}
				SimpleData.writeSimpleData(stream, 1022, m_drawCenterLine);
				// Tag 1023 is always written, with 0 meaning no holes.
				if(_holes==null)
				{
					SimpleData.writeSimpleData(stream, 1023, 0);
				}else
				{
					SimpleData.writeSimpleData(stream, 1023, _holes.Length);
					for(int i=0; i<_holes.Length; i++)
					{
						_holes[i].writeData(stream, list);
					}
				}
				// Milling and sawcut blocks appear only when present, and readData nulls any of
				// them it does not meet.
				if(m_fm != null)
				{
					stream.WriteInt(1024);
					m_fm.writeFormMilling(stream);
				}
				
				if(m_ss != null)
				{
					stream.WriteInt(1025);
					m_ss.writeStraightSawcut(stream, m_ss.straightSawCutGuid);
				}

				if(_ss1 != null)
				{
					stream.WriteInt(1026);
					_ss1.writeStraightSawcut(stream, _ss1.straightSawCut1Guid);
				}

				// Ends readData's tag loop.
				stream.WriteInt(-1000);
			}
			catch(Exception)
			{
				return new byte[0];
			}
			// Rewinds the stream and copies out everything written.
			if(stream.Length>0)
			{			
				stream.Position=0;
				return stream.ReadBytes((int)stream.Length);
			}
			return new byte[0];
		}

		/// <summary>
		/// Attaches the board to CAD object obj. Base points are rebuilt from bp plus the A, B and
		/// thickness offsets and transformed by tf, then kind, comment and the tagged record are
		/// stored. Example bp (0,0,0) on a 600x400x18 board: (0,0,0),(600,0,0),(0,400,0),(0,0,18).
		/// Hole axis points come only from holes that are not in contour mode.
		/// </summary>
		public virtual bool writeData(int obj, double[] bp, Tform tf)
		{
			basePoints = new double[12];
			
			for( int i = 0; i < 4; i++ )
				Vectmatr.vectCopy( basePoints, bp, i * 3, 0 );
			basePoints[3]+=aSize;
			basePoints[7]+=bSize;
			basePoints[11] += _thickness;
			FurUtil.tformVector(tf, basePoints, true);
			
			bCAD.setObjectVertices(obj, saveVertGuid, basePoints);
			bCAD.setObjectKind(obj, Name);
			bCAD.setObjectComment(obj, Comment);
			bCAD.setObjectData(obj, saveDataGuid,writeData());
			if( _holes != null)
			{
				List<double> holesPoints = new List<double>();
				for(int i=0; i<_holes.Length ;i++)
				{
					if(!_holes[i].ContourMode)
					{	
						holesPoints.AddRange(_holes[i].getHolePoints(bp, tf));
					}
				}
				bCAD.setObjectVertices(obj, StdGuids.BoardHoleAxisGuid, holesPoints.ToArray());
			}
			return true;
		}
		
		/// <summary>
		/// Parses tags until -1000. An unknown tag or a failed machining block returns false and
		/// leaves the fields already read in place. Afterwards it drops machining data the record
		/// lacks, clamps sizes to aMin/bMin, reapplies sizes and thickness, and, when loading from
		/// a CAD object, corrects holes and machining against the absolute transform.
		/// </summary>
		public virtual bool readData(byte[] data)
		{
			try
			{
				MemoryStream stream = new MemoryStream(data);
				MaterialsList list = new MaterialsList();
				int id;
				
				// Any first int other than VERSION1 sends the whole buffer, rewound, to
				// readDataOld.
				int nVersion = stream.ReadInt();
				if(nVersion != VERSION1)
				{
					stream.Position = 0;
					return readDataOld(stream);
				}
				
				bool FormMillDataFilled = false;
				bool StraightSawDataFilled = false;
				bool StraightSaw1DataFilled = false;

				while((id = stream.ReadInt())!= -1000)
				{
					switch(id)
					{
						// Later material ids index this list, so it has to arrive before tags
						// 1012..1014 and 1021.
						case 1100000://read materialList
							list.readData(stream);
							break;
						case 1001:
							cnLT = Corner.readData(stream);
							if(cnLT ==null)
								cnLT = new Corner();
							break;
						case 1002:
							cnLB = Corner.readData(stream);
							if(cnLB ==null)
								cnLB = new Corner();
							break;
						case 1003:
							cnRT = Corner.readData(stream);
							if(cnRT== null)
								cnRT =new Corner();
							break;
						case 1004:
							cnRB = Corner.readData(stream);
							if(cnRB == null)
								cnRB = new Corner();
							break;
						case 1005:
							if(m_readNameFromStream)
							{
								Name = stream.ReadString();
							}else stream.ReadString();
							m_readNameFromStream = true;
							break;
						case 1006:
							Code = stream.ReadString();
							break;
						case 1007:
							aSize = stream.ReadDouble();
							break;
						case 1008:
							bSize = stream.ReadDouble();
							break;
						case 1009:
							aMin = stream.ReadDouble();
							break;
						case 1010:
							bMin = stream.ReadDouble();
							break;
						case 1011:
							_thickness = stream.ReadDouble();
							break;
						case 1012:
							// id is reused for the material index here; the loop condition reads
							// the next tag afterwards.
							id = stream.ReadInt();
							materialFace = list.getItem(id);
							if(materialFace!=null)
							{
								// A material flagged oldMaterial is replaced by a copy before
								// _type is set. _type is 1 for face and back, 0 for core and 2 for
								// edges.
								if(materialFace.oldMaterial)
								{
									materialFace = new Material(materialFace); 
								}
								materialFace._type = 1;
							}
							break;
						case 1013:
							id = stream.ReadInt();
							materialBack = list.getItem(id);
							if(materialBack!=null)
							{
								if(materialBack.oldMaterial)
								{
									materialBack = new Material(materialBack); 
								}
								materialBack._type = 1;
							}
							break;
						case 1014:
							id = stream.ReadInt();
							materialCore = list.getItem(id);
							if(materialCore!=null)
							{
								materialCore._type = 0;
							}
							break;
						case 1015:
							textureAngle = stream.ReadDouble();
							break;
						case 1016:
							Segm = stream.ReadInt();
							break;
						case 1017:
							edgeSeg = stream.ReadInt();
							break;
						case 1018:
							botNorm = stream.ReadBoolean();
							break;
						case 1019:
							simple = stream.ReadBoolean();
							break;
						case 1020:
							serNum = stream.ReadInt();
							break;
						case 1021:
							//create edge
							EdgeSimple simpleEdgeCreator = new EdgeSimple();
							// Edges read as null get a default simple edge, and edges with zero
							// perimeter have their geometry rebuilt through EdgeBase at the
							// current _thickness, so tag 1011 must already have been read for that
							// thickness to be right.
							simpleEdgeCreator.setBoardThickness(_thickness);
							id = stream.ReadInt();
							_edge = new Edge[id];
							for(int i=0; i<id; i++)
							{
								_edge[i] = Edge.readData(stream, list);
								if(_edge[i]==null)
								{
									_edge[i] = simpleEdgeCreator.getEdge();
								}
								else if(_edge[i].getPerimeter()==0)
								{
									EdgeBase oldEdge = EdgeBase.CreateByEdge(_edge[i]);
									oldEdge.setBoardThickness(_thickness);
									Edge newEdge = oldEdge.getEdge();
									_edge[i].CopyGeomData(newEdge);
								}

								if(_edge[i]._material!=null)
								{
									if(_edge[i]._material.oldMaterial)
									{
										_edge[i]._material = new Material(_edge[i]._material);
									}
									_edge[i]._material._type = 2;
								}
							}
							//end read edges
							break;
						case 1022:
							m_drawCenterLine = stream.ReadBoolean();
							break;
						case 1023:
							id = stream.ReadInt();
							// One null hole discards the whole array. The inner break leaves only
							// the for loop, and the switch break follows.
							if(id==0)
							{
								_holes = null;
							}else
							{
								_holes = new BoardHole[id];
								for(int i=0; i<id; i++)
								{
									_holes[i] = BoardHole.readData(stream, list);
									if(_holes[i] == null)
									{
										_holes = null;
										break;
									}
								}
							}
							break;
						// A false from any machining reader aborts the whole load.
						case 1024:
							FormMillDataFilled = true;
							m_fm = new FormMilling();
							if(!m_fm.readFormMilling(stream))
							{
								return false;
							}
							break;
						case 1025:
							StraightSawDataFilled = true;
							m_ss = new StraightSawcut();
							if(!m_ss.readStraightSawcut(stream))
							{
								return false;
							}
							break;
						case 1026:
							StraightSaw1DataFilled = true;
							_ss1 = new StraightSawcut();
							if(!_ss1.readStraightSawcut(stream))
							{
								return false;
							}
							break;
						default:
							return false;
					}
				}

				// Blocks missing from this record clear whatever the board held before, so a
				// reload cannot keep stale machining.
				if(!FormMillDataFilled)
				{
					m_fm = null;
				}
				if(!StraightSawDataFilled)
				{
					m_ss = null;
				}
				if(!StraightSaw1DataFilled)
				{
					_ss1 = null;
				}

				// aMin/bMin are recomputed from the corners when there are no holes or no form
				// milling; otherwise the stored values stand.
				if(_holes==null || this.m_fm==null)
				{
					calculateMinSizeByCorners();
				}

				// From a CAD object the limits are compared with the SizeA/SizeB properties,
				// otherwise with the raw fields. Either way a size below its minimum is raised to
				// it: aMin 80 with aSize 50 gives aSize 80.
				if(m_setSizeFromVert)
				{
					if(aMin>SizeA)
					{
						aSize = aMin;
					}
					if(bMin>SizeB)
					{
						bSize = bMin;
					}
				}else
				{
					if(aMin>aSize)
					{
						aSize = aMin;
					}
					if(bMin>bSize)
					{
						bSize = bMin;
					}
				}
				setSizeA(aSize);
				setSizeB(bSize);
				
				// Only a load from a CAD object corrects holes, milling and sawcuts against the
				// absolute transform; otherwise every hole receives the board size through
				// setBoardSizeOld.
				if(m_setSizeFromVert)
				{
					Tform tfAbs = getAbsTform();
					correctBoardHole(tfAbs);
					correctFormMilling(tfAbs);
					correctStraightSawcut(tfAbs);
				}else if(_holes!=null && _holes.Length>0 && _holes[0]!=null)
				{
					for(int i=0; i<_holes.Length; i++)
					{
						_holes[i].setBoardSizeOld(this.SizeA,this.SizeB);
					}
				}
				
				// Thickness is reapplied only when it differs by more than tolerance from the
				// value derived from the vertices.
				if(Math.Abs(_thickness - getThicknessByVert())>FurnitureObject.tolerance)
					setThickness(_thickness);
				// Clearing the flag makes the next load use stream sizes unless a caller sets it
				// again.
				m_setSizeFromVert = false;
				// A core material without thickness takes the board thickness.
				if(materialCore!=null && materialCore.m_thickness==0)
					materialCore.m_thickness = _thickness;
			}
			catch(Exception e){
				baseDir.traceErrorMessage("fo.SmpBoard::readData:",e);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads two legacy layouts. With a leading VERSION the record also carries the back
		/// material, sizes, minima, flags and an edge list. Without it the stream is rewound and
		/// holds only segments, face material, thickness, texture angle and corners, and edges are
		/// synthesised. Corners are filled in place, so they must already exist.
		/// </summary>
		public virtual bool readDataOld(MemoryStream stream)
		{
			try
			{
				int i,k;
				string s;
				bool bVersion = stream.ReadInt() == VERSION;
				// Without the marker, the first int is read again as the segment count.
				if(!bVersion)
				{
					stream.Position = 0;
				}

				Segm=stream.ReadInt();
				materialCore = null;
				s=stream.ReadStringNullAnsi();
				if(s.Length>0)
				{
					materialFace = new Material(s);
					materialFace.oldMaterial = true;
					materialFace._type = 1;
				}else materialFace = null;

				if(bVersion)
				{
					s=stream.ReadStringNullAnsi();
					if(s.Length>0)
					{
						materialBack = new Material(s);
						materialBack.oldMaterial = true;
						materialBack._type = 2;
					}
					else materialBack = null;
				}
				_thickness=stream.ReadDouble();
				textureAngle=stream.ReadDouble();
				// The core material becomes a copy of the face material.
				materialCore = getMaterial(materialFace);
				if(materialCore!=null)
				{
					materialCore.oldMaterial = true;
					materialCore._type = 0;
				}
				// The legacy corner order is LB, RB, RT, LT, unlike the tagged format.
				cnLB.readDataOld(stream);
				cnRB.readDataOld(stream);
				cnRT.readDataOld(stream);
				cnLT.readDataOld(stream);
				
				// Oldest layout: the back copies the face, and k default edges are made, one per
				// side plus one per non-simple corner, each with a copy of the face material.
				// Example: two rounded corners give k = 6.
				if(!bVersion)
				{
					materialBack = getMaterial(materialFace);
					k=4;
					if(cnLB.ObjState!=0)k++;
					if(cnLT.ObjState!=0)k++;
					if(cnRT.ObjState!=0)k++;
					if(cnRB.ObjState!=0)k++;
					
					double a=SizeA;
					double b=SizeB;
					double t=Thickness;
					botNorm = true;
					simple = true;
					edgeSeg = 6;	//was in old data	
					EdgeSimple eS = new EdgeSimple();
					eS.setBoardThickness(_thickness);
					_edge = new Edge[k];
					for(i=0; i<k; i++)
					{
						_edge[i] = eS.getEdge();
						_edge[i]._material = getMaterial(materialFace);
						if(_edge[i]._material!=null)
						{
							_edge[i]._material.oldMaterial = true;
							_edge[i]._material._type = 2;
						}
					}
					// This layout stores no minima, so they come from the corners.
					calculateMinSizeByCorners();
				}else
				{
				
					// The versioned layout stores sizes, minima, flags, serial number and then k
					// edges in their own older format.
					aSize=stream.ReadDouble();
					bSize=stream.ReadDouble();
					double a=SizeA;
					double b=SizeB;
					aMin=stream.ReadDouble();
					bMin=stream.ReadDouble();
					simple = stream.ReadBoolean();
					botNorm = stream.ReadBoolean();
					edgeSeg=stream.ReadInt();
					serNum = stream.ReadInt();
					k=stream.ReadInt();
					_edge=new Edge[k];
					for(i=0; i<k; i++)
					{
						_edge[i]=new Edge();
						_edge[i].readDataOld(stream);
						if(_edge[i]._material!=null)
						{
							_edge[i]._material.oldMaterial = true;
							_edge[i]._material._type = 2;
						}
					}
				}
			}
			catch(Exception)
			{
				return false;
			}
			if(m_setSizeFromVert)	//for old files read from boars object
			{
				if(aMin>SizeA)
				{
					aSize = aMin;
				}
				if(bMin>SizeB)
				{
					bSize = bMin;
				}
			}else
			{
				if(aMin>aSize)
				{
					aSize = aMin;
				}
				if(bMin>bSize)
				{
					bSize = bMin;
				}
			}
			setSizeA(aSize);
			setSizeB(bSize);	
			// Here the thickness is compared with the Thickness property rather than with
			// getThicknessByVert.
			if(Math.Abs(_thickness - Thickness)>FurnitureObject.tolerance)
				setThickness(_thickness);
			if(materialCore!=null && materialCore.m_thickness==0)
				materialCore.m_thickness = _thickness;
			m_setSizeFromVert = false;
			return true;
		}

		/// <summary>
		/// Loads from CAD object obj. Base points, mirror state, name and comment come from the
		/// object, and the record's own name is then skipped.
		/// </summary>
		public virtual bool readData(int obj)
		{
			m_setSizeFromVert = true;
			basePoints = bCAD.getObjectVertices(obj, saveVertGuid);
			// testMirror runs on the freshly read base points before the record is parsed.
			testMirror();
			Name = bCAD.getObjectKind(obj);
			Comment = bCAD.getObjectComment(obj);
			m_readNameFromStream = false;
			return readData(bCAD.getObjectData(obj, saveDataGuid));
		}


		/// <summary>
		/// Rejects negative sizes and corners that overlap along a side, then stores in data the
		/// shortest straight length left between corners. Example: aSize 600 with LB/RB Hsize 50/30
		/// and LT/RT Hsize 20/0 gives tmpx 520, tmpx1 580, aMin 520. data changes only when the
		/// result is true.
		/// </summary>
		public virtual bool isCorrectSize(SmpBoardData data)
		{
			if(data.aSize < -tolerance || data.bSize < -tolerance)
				return false;
			double tmpx, tmpx1;
			double tmpy, tmpy1;
			tmpx = data.aSize - data.cnLB.Hsize - data.cnRB.Hsize;
			tmpx1 = data.aSize - data.cnLT.Hsize - data.cnRT.Hsize;
			if(tmpx < -tolerance || tmpx1 < -tolerance)
				return false;
			tmpy = data.bSize - data.cnLB.Vsize - data.cnLT.Vsize;
			tmpy1 = data.bSize - data.cnRB.Vsize - data.cnRT.Vsize;
			if(tmpy < -tolerance || tmpy1 < -tolerance)
				return false;
			data.aMin = Math.Min(tmpx, tmpx1);
			data.bMin = Math.Min(tmpy, tmpy1);
			return true;
		}

		/// <summary>
		/// Grows the chamfer by delta, then cuts the enlarged slanted line at x = dx and y = dy,
		/// and keeps the legs measured from those offsets; the corner is changed in place. Example
		/// after growth to 33.75 by 45 with dx = dy = 2: ChamferV = 45*(1-2/33.75) - 2 ≈ 40.33 and
		/// ChamferH = 33.75*(1-2/45) - 2 = 30.25. A negative leg returns false.
		/// </summary>
		private bool isChamferCornerCorrect( double[] delta, double dx, double dy, Corner corner )
		{
			Line cornerLine = new Line(), l1 = new Line();
			corner.ChamferH+=delta[0];
			corner.ChamferV+=delta[1];
			cornerLine.reInit(0, corner.ChamferV, corner.ChamferH, 0);
			l1.reInit(dx, 0, dx, 100);
			Point2D p = FurUtil.getLineXPoint( cornerLine, l1 );
			corner.ChamferV = p.y-dy;
			
			l1.reInit(0, dy, 100, dy);
			p = FurUtil.getLineXPoint( cornerLine, l1 );
			corner.ChamferH = p.x-dx;
			if(corner.ChamferH<-tolerance || corner.ChamferV<-tolerance)
				return false;
			return true;
		}

		/// <summary>
		/// Computes the upper and lower outlines left after removing the edge profiles: each
		/// profile's first-vertex y reduces upData and its last-vertex y reduces downData. Sides
		/// are found by slot: bottom 0, left 1 or 2, right n-1 or n-2, top one or two below right.
		/// Corners shrink (chamfers through getDeltaXY, round ones by radius) and fall back to
		/// simple when both sizes vanish. On success edgevert stays filled and aMin/bMin are
		/// updated.
		/// </summary>
		public virtual bool valid(SmpBoardData mainData, SmpBoardData upData, SmpBoardData downData)
		{
			bool bResult = false;
			if(_edge==null)
				return bResult;
			if(!isCorrectSize(mainData))
				return bResult;
			
			Corner[] cnMain = new Corner[4];
			Corner[] cnUp = new Corner[4];
			Corner[] cnDown = new Corner[4];
			int i,j,k;
			cnMain[0] = cnLB;
			cnUp[0] = upData.cnLB;
			cnDown[0] = downData.cnLB;
			cnMain[1] = cnLT;
			cnUp[1] = upData.cnLT;
			cnDown[1] = downData.cnLT;
			cnMain[2] = cnRT;
			cnUp[2] = upData.cnRT;
			cnDown[2] = downData.cnRT; 
			cnMain[3] = cnRB;
			cnUp[3] = upData.cnRB;
			cnDown[3] = downData.cnRB;
			

			// n is the expected slot count, four sides plus one per non-simple corner; a shorter
			// _edge fails.
			int n = 4;
			int[] testArr = new int[4];
			for(i=0; i<4; i++)
			{
				if((testArr[i] = cnMain[i].ObjState)!=0)
				{
					n++;
				}
			}
			if(_edge.Length<n ) return bResult;
			edgevert=new double[n][];
			for(i=0;i<n;i++)
			{
				// Each profile is sampled with edgeSeg; [1] and [Length-2] below read the y of its
				// first and last vertex.
				edgevert[i]=_edge[i].getVerteces(_edge[i].getPoints(edgeSeg));
			}	

			double upA=upData.aSize;	//подбор максимального размера платы
			double upB=upData.bSize;
			double downA=downData.aSize;
			double downB=downData.bSize;

			// The bottom profile shrinks B: bSize 400 with first/last y of 2 and 1 gives upB 398
			// and downB 399 before the top side is taken off.
			downB -= edgevert[0][edgevert[0].Length-2];
			upB -= edgevert[0][1];
			j = 1;
			if(testArr[0]!=0)j++;
			downA-=edgevert[j][edgevert[j].Length-2];
			upA-=edgevert[j][1];
			j = n-1;
			if(testArr[3]!=0)j--;
			downA-=edgevert[j][edgevert[j].Length-2];
			upA-=edgevert[j][1];
			j--;
			if(testArr[2]!=0)j--;
			downB-=edgevert[j][edgevert[j].Length-2];
			upB-=edgevert[j][1];
			upData.aSize=upA;
			upData.bSize=upB;
			downData.aSize=downA;
			downData.bSize=downB;
			j=1;
			//scal
			for(i=0; i<4; i++)
			{
				// j is the slot of corner i. It starts at LB's slot 1 and moves two places past a
				// non-simple corner and its following side, one place otherwise; prev and next are
				// the sides on either side of that corner.
				if(testArr[i]!=0)
				{
					if(testArr[i]==Corner.stateChamfer)
					{
						int next = j+1;
						// Wraps so that RB's next side is the bottom at slot 0.
						next= (next>=n)?0:next;
						int prev = j-1;
						double[] delta = getDeltaXY(cnMain[i], edgevert[j][1]);
						double dx = edgevert[next][1];
						double dy = edgevert[prev][1];
				
						if(!isChamferCornerCorrect(delta, dx, dy, cnUp[i]))
							return bResult;
						
						delta = getDeltaXY(cnMain[i], edgevert[j][edgevert[j].Length-2]);
						dx = edgevert[next][edgevert[next].Length-2];
						dy = edgevert[j-1][edgevert[j-1].Length-2];
						if(!isChamferCornerCorrect(delta, dx, dy, cnDown[i]))
							return bResult;

					}else		//scal	radius corner
					{
						//downCorner
						cnUp[i].Radius-=edgevert[j][1];
						// The radius shrinks by the profile offset, first vertex for the upper
						// outline and last for the lower; a result below -tolerance fails.
						cnDown[i].Radius-=edgevert[j][edgevert[j].Length-2];
						if(cnUp[i].Radius<-tolerance || cnDown[i].Radius<-tolerance)
							return bResult;
					}

					j++;
					// A corner shrunk to nothing on both axes becomes simple.
					if(Math.Abs(cnUp[i].Hsize)<FurnitureObject.tolerance &&
						Math.Abs(cnUp[i].Vsize)<FurnitureObject.tolerance)
					{
						cnUp[i].ObjState = 0;
					}
					if(Math.Abs(cnDown[i].Hsize)<FurnitureObject.tolerance &&
						Math.Abs(cnDown[i].Vsize)<FurnitureObject.tolerance)
					{
						cnDown[i].ObjState = 0;
					}
					cnUp[i].setValid();
					cnDown[i].setValid();	
				}
				j++;
			}
				
			// These calls write the reduced straight lengths into upData/downData aMin/bMin, which
			// are used just below.
			if(!isCorrectSize(upData))
				return bResult;
			if(!isCorrectSize(downData))
				return bResult;
			// aMin becomes aSize minus the smaller reduced straight length, floored at tolerance:
			// aSize 600 with reduced lengths 520 and 516 gives aMin 84.
			aMin = aSize-Math.Min(upData.aMin, downData.aMin);
			bMin = bSize-Math.Min(upData.bMin, downData.bMin);
			if(aMin<FurnitureObject.tolerance)aMin = FurnitureObject.tolerance;
			if(bMin<FurnitureObject.tolerance)bMin = FurnitureObject.tolerance;

	
			// Offsets of the bottom (slot 0) and left side set the face origins. upData.bp takes
			// the first-vertex values and downData.bp the last-vertex ones at z = thickness, x
			// from the left side and y from the bottom.
			double LBsizeH = edgevert[0][edgevert[0].Length-2];
			double LBsizeV = edgevert[0][1];
			j = 1;
			if(testArr[0]!=0)j++;
			double RBsizeH = edgevert[j][edgevert[j].Length-2];
			double RBsizeV = edgevert[j][1];
			upData.bp[0] = RBsizeV;
			upData.bp[1] = LBsizeV;
			upData.bp[2] = 0;
			downData.bp[0] = RBsizeH;
			downData.bp[1] = LBsizeH;
			downData.bp[2] = _thickness; 
			return true;
		}
		
		/// <summary>
		/// Rebuilds the two reduced outlines from the offsets left in edgevert, shifted by them,
		/// and returns the base valid(vert, vert2) result; valid() treats 0 as success. Needs
		/// edgevert from a preceding valid(main, up, down).
		/// </summary>
		private int validHole(SmpBoardData dwData, SmpBoardData upData)
		{
			double LBsizeH = edgevert[0][edgevert[0].Length-2];
			double LBsizeV = edgevert[0][1];
			int j = 1;
			if(cnLB.ObjState!=0)j++;
			double RBsizeH = edgevert[j][edgevert[j].Length-2];
			double RBsizeV = edgevert[j][1];
		
			double[] vert = getContourVertices(upData.cnLB, upData.cnLT, upData.cnRT, upData.cnRB, upData.aSize, upData.bSize, RBsizeH, LBsizeH);
			double [] vert2 = getContourVertices(dwData.cnLB, dwData.cnLT, dwData.cnRT, dwData.cnRB, dwData.aSize, dwData.bSize, RBsizeV, LBsizeV);
			return valid(vert, vert2);
		}

		/// <summary>
		/// Full check: profiles against sizes (ERR_CODE 2), then the reduced outlines through
		/// validHole (ERR_CODE 3), then aMin/bMin are raised to the first hole's minimum sizes. It
		/// works on getSmpBoardData copies, whose corners are new objects but whose edge array is
		/// shared.
		/// </summary>
		public virtual bool valid()
		{
			ERR_CODE=0;
			// Edge orientation is synced with botNorm before the profiles are sampled.
			setBotNormForEdges();
			SmpBoardData mainData=getSmpBoardData();
			SmpBoardData upData = new SmpBoardData(mainData);
			SmpBoardData downData = new SmpBoardData(mainData);
			if(!valid(mainData, upData, downData))
			{
				ERR_CODE = 2;
				return false;
			}
			
			if(validHole(upData, downData) != 0)
			{
				ERR_CODE = 3;
				return false;
			}

			if(_holes!=null && _holes.Length>0 && _holes[0]!=null)
			{
				_holes[0].calcMinSize();
				if(aMin< _holes[0].m_xSizeMin)
				{
					aMin = _holes[0].m_xSizeMin;
				}
				if(bMin < _holes[0].m_ySizeMin)
				{
					bMin = _holes[0].m_ySizeMin;
				}
			}

			return true;
		}
			
		/// <summary>
		/// Rebuilds or refreshes the CAD geometry under the absolute transform. With createMesh the
		/// board is recreated, the old object optionally deleted first. Otherwise the existing
		/// sub-objects are refilled and only data and textures updated, with a full rebuild when
		/// refilling fails. m_editBoard is set for the duration of the call.
		/// </summary>
		public virtual int updateBoard( bool createMesh, bool delOldBoard)
		{
			if( ObjID == -1 )
				return ObjID;

			Tform tf = getAbsTform();
			bCAD.setTform(tf);
			double[] startBP = new double[3];
			m_editBoard = true;

			// Holes snap to the current size before any geometry is built.
			if(_holes != null)
			{
				if(_holes.Length>0)
				{
					for(int i=0; i<_holes.Length ;i++)
					{
						_holes[i].applySnap(this.SizeA, SizeB);
					}
				}
			}
			
			
			if(createMesh)
			{
				int parent = bCAD.objectParent(ObjID);
				// setViewBoardParam may change the shared clr3D, so the saved colour is put back
				// right after. Bit 1 of vis gives the pack flag and bit 2 the out flag.
				int col = FurnitureObject.clr3D;
				string addList = string.Empty;
				int vis = setViewBoardParam(ref addList);
				FurnitureObject.clr3D = col;
			
				if(delOldBoard)
				{
					bCAD.deleteObject(ObjID);
				}
			
				createBoard( startBP );
		
				bool packFlag = (vis & 1) != 0;
				bool outFlag = (vis & 2) != 0;
				
				bCAD.setLayer(addList, outFlag, packFlag);
				if( parent > 0 )
				{
					bCAD.linkToParent( parent, ObjID );
				}
			}else
			{
				// One slot per edge plus two for the face planes; -1 marks slots not yet filled.
				int []obj = new int[_edge.Length+2];
				FurUtil.setValToArr(obj, -1);
				if(fillBoardObjects(obj, false))
				{
					updateBoardData();
			
					double[] angleX = createTextureAngleX(_edge.Length);
					double[] angleY = createTextureAngleY(_edge.Length);
					setTexture(tf, angleX, angleY);	
					updateMillingTexture(tf);
				}else
				{
					int parent = bCAD.objectParent(ObjID);
					int col = FurnitureObject.clr3D;
					string addList = string.Empty;
					int vis = setViewBoardParam(ref addList);
					FurnitureObject.clr3D = col;
			
					createBoard( startBP );
		
					bool packFlag = (vis & 1) != 0;
					bool outFlag = (vis & 2) != 0;
				
					bCAD.setLayer(addList, outFlag, packFlag);
					if( parent > 0 )
					{
						bCAD.linkToParent( parent, ObjID );
					}

				}
			}
			m_editBoard = false;

			return ObjID;

		}

		/// <summary>
		/// Maps materials onto the face, back and edge sub-objects. The base transform is the
		/// board's, turned PI about Y when the bottom is not the normal side, and tf2 adds a
		/// quarter turn about X. A cover over a core material is blended through
		/// getCoverVisualProp; without a cover, the core's visual properties are used.
		/// </summary>
		private void setTexture(Tform tf, double[] angleX, double[] angleY)
		{
			// A NaN texture angle counts as 0.
			double angle = Double.IsNaN(textureAngle) ? 0:textureAngle;
			double[] axis = new double[3];
			Tform temp = new Tform();
			Tform tf2 = new Tform();
			Tform tf3 = new Tform();
			Vectmatr.arrayCopy( temp.dir, tf.dir, 16);
			Vectmatr.arrayCopy( temp.inv, tf.inv, 16);
			if(!botNorm)
			{
				Tform rev = new Tform();
				rev.rotate( axis, 0, Math.PI, 0 );
				temp.tformTform( temp, rev);
			}
			
			tf2.rotate(axis, BoardObject.math_pi4*2, 0, 0);
			Tform.matrMatrix(tf2.dir, temp.dir, tf2.dir);
			Tform.matrMatrix(tf2.inv, tf2.inv, temp.inv);
			
			int v;
			VisualProp vp;
			// The face material goes on the face object when botNorm and on the back object
			// otherwise; the back material takes the other one.
			v = botNorm ? m_faceObj.serialNumber : m_backObj.serialNumber;
			if(materialFace == null)
			{
				if(materialCore!=null &&materialCore.m_matProp!=null)
				{
					FurUtil.setVisualMaterial(_ctxt, materialCore.m_matProp.face,
						temp, angle, v, PATH);
				}
			}else
			{
				if(materialFace.m_matProp!=null)
				{
					vp = materialFace.m_matProp.face;
					if(materialCore!=null &&materialCore.m_matProp!=null)
					{
						vp = FurUtil.getCoverVisualProp(materialCore.m_matProp.face, materialFace.m_matProp.face);
					}
					FurUtil.setVisualMaterial(_ctxt, vp,
						temp, angle, v, PATH);
				}
			}

			v = botNorm ? m_backObj.serialNumber : m_faceObj.serialNumber;
			if( materialBack == null)
			{
				if(materialCore!=null &&materialCore.m_matProp!=null)
				{
					FurUtil.setVisualMaterial(_ctxt, materialCore.m_matProp.back,
						temp, angle, v, PATH);
				}
			}else
			{
				if(materialBack.m_matProp != null)
				{
					vp = materialBack.m_matProp.back;
					if(materialCore!=null &&materialCore.m_matProp!=null)
					{
						vp = FurUtil.getCoverVisualProp(materialCore.m_matProp.back, materialBack.m_matProp.face);
					}

					FurUtil.setVisualMaterial(_ctxt, vp,
						temp, angle, v, PATH);
				}
			}
			
			

			// For each edge, tf3 is a Y rotation by angleY[i] applied after tf2, then a Z rotation
			// by angleX[i]. temp is overwritten here, so face and back have to be textured before
			// this loop.
			for(int i=0; i<_edge.Length; i++)
			{
				v = m_edgeObj[i].serialNumber;
				
				tf3.rotate(axis, 0, angleY[i], 0);
				Tform.matrMatrix(tf3.dir, tf2.dir, tf3.dir);
				Tform.matrMatrix(tf3.inv, tf3.inv, tf2.inv);
				
				temp.rotate(axis, 0, 0, angleX[i]);
				Tform.matrMatrix(tf3.dir, tf3.dir, temp.dir);
				Tform.matrMatrix(tf3.inv, temp.inv, tf3.inv);
				// An edge without material takes the face or back cover according to material_type
				// (1 face, 2 back) over the core edge, and otherwise the plain core edge.
				if(_edge[i]._material==null)
				{
					if(_edge[i].material_type == 2)
					{
						if(materialBack!= null && materialBack.m_matProp!=null)
						{
							vp = FurUtil.getCoverVisualProp((materialCore!=null && materialCore.m_matProp!=null) ? materialCore.m_matProp.edge : null, materialBack.m_matProp.face);
							FurUtil.setVisualMaterial(_ctxt, vp, 
								tf3, 0, v, PATH);
						}else if( materialCore != null && materialCore.m_matProp!=null )
						{
							FurUtil.setVisualMaterial(_ctxt, materialCore.m_matProp.edge,
								tf3, 0, v,PATH);
						}
					}else if(_edge[i].material_type == 1)
					{
						if(materialFace!=null && materialFace.m_matProp!=null)
						{
							vp = FurUtil.getCoverVisualProp((materialCore!=null && materialCore.m_matProp!=null) ? materialCore.m_matProp.edge : null, materialFace.m_matProp.face);
							FurUtil.setVisualMaterial(_ctxt, vp, 
								tf3, 0, v, PATH);
						}else if( materialCore != null && materialCore.m_matProp!=null )
						{
							FurUtil.setVisualMaterial(_ctxt, materialCore.m_matProp.edge,
								tf3, 0, v,PATH);
						}
					}else if(materialCore!=null && materialCore.m_matProp!=null)
					{
							FurUtil.setVisualMaterial(_ctxt, materialCore.m_matProp.edge,
								tf3, 0, v,PATH);
					}
				}else
				{
					if(_edge[i]._material.m_matProp!=null)
					{
						VisualProp EdgeCore = null;
						if(materialCore!=null &&materialCore.m_matProp!=null)
						{
							EdgeCore = materialCore.m_matProp.edge;
						}
						VisualProp vp1 = FurUtil.getCoverVisualProp(EdgeCore, _edge[i]._material.m_matProp.face);
						FurUtil.setVisualMaterial(_ctxt, vp1, 
							tf3, 0, v, PATH);
					}
				}
			}
		}
		
		
		/// <summary>
		/// basePoints holds eight points, two per corner: the end of the incoming side and the
		/// start of the outgoing one, both at the rectangle corner at first. A non-simple corner
		/// pulls its two points along their sides by the chamfer legs or radius, and for arcs also
		/// moves its baseRad centre inward. Example LB round with r 50: point 0 becomes (50,0),
		/// point 1 (0,50), and the centre (50,50).
		/// </summary>
		private void getBase_And_BaseRad(int[] cornerType, double[] basePoints, double[] baseRad)
		{
			switch(cornerType[0])
			{
				case Corner.stateChamfer:
					basePoints[0]+=cnLB.ChamferH;
					basePoints[4]+=cnLB.ChamferV;
					break;
				case Corner.stateRound:
					basePoints[0]+=cnLB.Radius;
					basePoints[4]+=cnLB.Radius;
					baseRad[0]+=cnLB.Radius;
					baseRad[1]+=cnLB.Radius;
					break;
				case Corner.stateInnerRound:
					basePoints[0]+= cnLB.InnerRadius;
					basePoints[4]+= cnLB.InnerRadius;
					baseRad[0]+= cnLB.InnerRadius;
					baseRad[1]+= cnLB.InnerRadius;
					break;
				default:
					break;
			}
			switch(cornerType[1])
			{
				case Corner.stateChamfer:
					basePoints[9]+=cnLT.ChamferH;
					basePoints[7]-=cnLT.ChamferV;
					break;
				case Corner.stateRound:
					basePoints[9]+=cnLT.Radius;
					basePoints[7]-=cnLT.Radius;
					baseRad[2]+=cnLT.Radius;
					baseRad[3]-=cnLT.Radius; 
					break;
				case Corner.stateInnerRound:
					basePoints[9]+=cnLT.InnerRadius;
					basePoints[7]-=cnLT.InnerRadius;
					baseRad[2]+=cnLT.InnerRadius;
					baseRad[3]-=cnLT.InnerRadius; 
					break;
				default:
					break;
			}
			switch(cornerType[2])
			{
				case Corner.stateChamfer:
					basePoints[12]-=cnRT.ChamferH;
					basePoints[16]-=cnRT.ChamferV;
					break;
				case Corner.stateRound:
					basePoints[12]-=cnRT.Radius;
					basePoints[16]-=cnRT.Radius;
					baseRad[4]-=cnRT.Radius;
					baseRad[5]-=cnRT.Radius;
					break;
				case Corner.stateInnerRound:
					basePoints[12] -= cnRT.InnerRadius;
					basePoints[16] -= cnRT.InnerRadius;
					baseRad[4] -= cnRT.InnerRadius;
					baseRad[5] -= cnRT.InnerRadius;
					break;
				default:
					break;
			}
			switch(cornerType[3])
			{
				case Corner.stateChamfer:
					basePoints[21]-=cnRB.ChamferH;
					basePoints[19]+=cnRB.ChamferV;
					break;
				case Corner.stateRound:
					basePoints[21]-=cnRB.Radius;
					basePoints[19]+=cnRB.Radius;
					baseRad[6]-=cnRB.Radius;
					baseRad[7]+=cnRB.Radius;
					break;
				case Corner.stateInnerRound:
					basePoints[21] -= cnRB.InnerRadius;
					basePoints[19] += cnRB.InnerRadius;
					baseRad[6] -= cnRB.InnerRadius;
					baseRad[7] += cnRB.InnerRadius;
					break;
				default:
					break;
			}
		}
		
		/// <summary>
		/// Only corner slots get values; the side slots stay 0 and the mesh builders fill them.
		/// angleAX and angleBY swap between 0 and PI/2 with the texture angle. Example textureAngle
		/// 0 with all corners non-simple: slots 1, 3, 5, 7 get PI/2, 3PI/2, 3PI/2, 5PI/2.
		/// </summary>
		private double[] createTextureAngleY(int count)
		{
			int i = 1;

			double angleAX = Double.IsNaN(textureAngle) || Math.Abs(textureAngle - 0.0)<tolerance ? 0: Math.PI/2;
			double angleBY = Double.IsNaN(textureAngle) || Math.Abs(textureAngle - 0.0)<tolerance ? Math.PI/2:0;


			double[] angleY = new double[count];
			if(cnLB.ObjState!=0)
			{
				angleY[i] = Math.PI/2+ angleAX;
				i++;
			}
			i++;
			if(cnLT.ObjState!=0)
			{
				angleY[i] = Math.PI+angleBY;
				i++;
			}
			i++;
			if(cnRT.ObjState!=0)
			{
				angleY[i] = 3.0*Math.PI/2 + angleAX;
				i++;
			}
			i++;
			if(cnRB.ObjState!=0)
			{
				angleY[i] = 2.0*Math.PI + angleBY;
			}
			return angleY;
		}

		/// <summary>
		/// Edges without material keep a zero texture angle.
		/// </summary>
		private double getEdgeAngle(Edge edge, double val)
		{
			if(edge.material_type == EdgeMaterialTypeEnum.NO_MATERIAL)
			{
				return 0;
			}
			return val;
		}

		/// <summary>
		/// Sides get angleAX (bottom, top) or angleBY (left, right), corners get PI/2, and edges
		/// without material get 0. Example textureAngle 0: bottom and top 0, left and right PI/2;
		/// any other angle swaps them. The walk follows _edge slot order, so _edge needs at least
		/// count entries.
		/// </summary>
		private double[] createTextureAngleX(int count)
		{
			int i=0;

			double angleAX = Double.IsNaN(textureAngle) || Math.Abs(textureAngle - 0.0)<tolerance ? 0: Math.PI/2;
			double angleBY = Math.Abs(angleAX - Math.PI/2)<tolerance ? 0:Math.PI/2;
			double aAngle = Math.PI/2;
			
			double[] angleX = new double[count];
			
			angleX[i] = getEdgeAngle(_edge[i], angleAX);
			i++;
			if(cnLB.ObjState!=0)
			{
				angleX[i] = getEdgeAngle(_edge[i], aAngle);
				i++;
			}
			angleX[i] = getEdgeAngle(_edge[i], angleBY);
			i++;
			if(cnLT.ObjState!=0)
			{
				angleX[i] = getEdgeAngle(_edge[i], aAngle);
				i++;
			}
			angleX[i] = getEdgeAngle(_edge[i], angleAX);
			i++;
			if(cnRT.ObjState!=0)
			{
				angleX[i] = getEdgeAngle(_edge[i], aAngle);
				i++;
			}
			angleX[i] = getEdgeAngle(_edge[i], angleBY);
			i++;
			if(cnRB.ObjState!=0)
			{
				angleX[i] = getEdgeAngle(_edge[i], aAngle);
			}
			
			return angleX;
		}
		
		private int[] getDeltaAIndexes()
		{
				return null;
		}

		/// <summary>
		/// Collects, in a fixed walk, up to nine slots of edges that have material. With no texture
		/// angle it checks the bottom and top sides; otherwise the RB corner, bottom, LB corner, LT
		/// corner, top and RT corner. Returns null while the counter is still zero.
		/// </summary>
		private int[] getDeltaBIndexes()
		{
			int[] ret = new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1};
			int i = 0;
			int j = 0;
			if(Double.IsNaN(textureAngle) || Math.Abs(textureAngle - 0.0) < tolerance)
			{
				if(_edge[i].material_type != EdgeMaterialTypeEnum.NO_MATERIAL)
				{
					ret[j++] = i;
				}
			
				if(cnLB.ObjState != 0)
				{
					i++;
				}
				i++;
				if(cnLT.ObjState!=0)
				{
					i++;
				}
				i++;
				j++;
				if(_edge[i].material_type!=EdgeMaterialTypeEnum.NO_MATERIAL)
				{
					ret[j++] = i;
				}
			}else
			{
				if(cnRB.ObjState!=0 && _edge[_edge.Length-1].material_type != EdgeMaterialTypeEnum.NO_MATERIAL)
				{
					ret[j++] = _edge.Length-1;
				}
				if(_edge[i].material_type!=EdgeMaterialTypeEnum.NO_MATERIAL)
				{
					ret[j++] = i;
				}
				if(cnLB.ObjState!=0)
				{
					i++;
					if(_edge[i].material_type!=EdgeMaterialTypeEnum.NO_MATERIAL)
					{
						ret[j++] = i;
					}
				}
				i++;
				j++;
				if(cnLT.ObjState!=0)
				{
					i++;
					if(_edge[i].material_type!=EdgeMaterialTypeEnum.NO_MATERIAL)
					{
						ret[j++] = i;
					}
				}
				i++;
				if(_edge[i].material_type!=EdgeMaterialTypeEnum.NO_MATERIAL)
				{
					ret[j++] = i;
				}
				if(cnRT.ObjState!=0)
				{
					i++;
					if(_edge[i].material_type!=EdgeMaterialTypeEnum.NO_MATERIAL)
					{
						ret[j++] = i;
					}
				}
			}
			if(j==0)
			{
				return null;
			}
			int[] retArr = new int[j];
			for(i=0; i<j; i++)
			{
				retArr[i] = ret[i];
			}
			return retArr;
		}
		
		/// <summary>
		/// Builds a board with flat sides: every profile is a vertical segment from z 0 to
		/// thickness, so the strips are plain rectangles. Each side and chamfer strip is the
		/// profile doubled, one copy moved along X by the segment length, then turned and placed at
		/// its start point. Round and inner-round corners are swept by getRevolve around their
		/// centres. The record is stored before meshing, then faces, holes, machining, textures and
		/// the centre cross follow.
		/// </summary>
		private int createSimpleBoard(double[] bp)
		{
			int bObjCount = 4;
			int[] testArr = new int[] { Corner.stateSimple, Corner.stateSimple, Corner.stateSimple, Corner.stateSimple };
			double[] apex1 = new double[3], apex2 = new double[3];
			if((testArr[0]=cnLB.ObjState)!=0)
				bObjCount++;
			if((testArr[1]=cnLT.ObjState)!=0)
				bObjCount++;
			if((testArr[2]=cnRT.ObjState)!=0)
				bObjCount++;
			if((testArr[3]=cnRB.ObjState)!=0)
				bObjCount++;
			edgevert = new double[bObjCount][];
			for(int i=0; i<bObjCount; i++)
			{
				edgevert[i] = new double[]{0,0,0,0,0,_thickness};
			}
			for(int i = 0; i<edgevert.Length; i++)
			{
				edgevert[i][0] = edgevert[i][1] = edgevert[i][2] = edgevert[i][3] = edgevert[i][4] = 0;
				edgevert[i][5] = _thickness;
			}
			SmpBoardData data = getSmpBoardData();
			// Here aMin/bMin become the smaller corner sums, with no tolerance floor.
			double delta = cnLB.Hsize + cnRB.Hsize;
			double delta1 = cnLT.Hsize + cnRT.Hsize;
			this.aMin = Math.Min(delta, delta1);
			delta = cnLB.Vsize + cnLT.Vsize;
			delta1 = cnRB.Vsize + cnRT.Vsize;
			this.bMin = Math.Min(delta, delta1);
			simple = true;
			//create base points
			double[] basePoints = new double[]{ 0,0,0, 0,0,0, 0,bSize,0, 0,bSize,0,
				aSize,bSize,0, aSize,bSize,0, aSize,0,0, aSize,0,0};
			
			double[] baseRad = new double[8];
			baseRad[3] = bSize;
			baseRad[4] = aSize;
			baseRad[5] = bSize;
			baseRad[6] = aSize;
			double[] angleX = new double[edgevert.Length];
			double[] textureAngleX = createTextureAngleX(edgevert.Length);
			double[] angleY = createTextureAngleY(edgevert.Length);
			double[] sectionBasePoints = new double[3];
			double[] vtVerticesNew;
			getBase_And_BaseRad(testArr, basePoints, baseRad);
			int nBoard = 0;
			
			//calc side vertices
			for(int i=0; i<4; i++)
			{
				// Side i runs from base point 2i-1 (point 7 for the bottom) to point 2i. Turning
				// by -PI/2 per side lays out bottom, left, top and right in turn.
				int deltaIndex = i*6;
				int ret = deltaIndex - 3;
				if(ret<0)
				{
					ret=12*2-3;
				}
				angleX[nBoard] = -Math.PI/2.0 * i;
				angleY[nBoard] = angleX[nBoard];
				
				// Doubles the profile array and copies the first half into the second, giving both
				// ends of the strip before one is shifted.
				edgevert[nBoard] = FurUtil.setArraySize(edgevert[nBoard], edgevert[nBoard].Length*2);
				Vectmatr.vectCopy(edgevert[nBoard], edgevert[nBoard], 
					(edgevert[nBoard].Length)/2, 0,  edgevert[nBoard].Length/2);
				Vectmatr.vectCopy(apex1, basePoints, 0, ret);
				Vectmatr.vectCopy(apex2, basePoints, 0, deltaIndex);
				FurUtil.shiftVert(edgevert[nBoard], vect_dist3(apex1, apex2), 0,0, 0, edgevert[nBoard].Length/6);
				
				
				FurUtil.rotateZAxis(edgevert[nBoard], angleX[nBoard]);
				FurUtil.shiftVert(edgevert[nBoard], bp[0] + basePoints[deltaIndex], bp[1] + basePoints[deltaIndex+1], bp[2]);
				nBoard++;
				// The corner piece runs from point 2i to point 2i+1.
				deltaIndex = i*6+1*3;
				ret = deltaIndex-3;

				//if this is chamfer
				if(testArr[i]==Corner.stateChamfer)
				{
					edgevert[nBoard] = FurUtil.setArraySize(edgevert[nBoard], edgevert[nBoard].Length*2);
					Vectmatr.vectCopy(edgevert[nBoard], edgevert[nBoard], 
						(edgevert[nBoard].Length)/2, 0,  edgevert[nBoard].Length/2);
					Vectmatr.vectCopy(apex1, basePoints, 0, ret);
					Vectmatr.vectCopy(apex2, basePoints, 0, deltaIndex);
					FurUtil.shiftVert(edgevert[nBoard], vect_dist3(apex1, apex2), 0,0, 0, edgevert[nBoard].Length/6);
					angleX[nBoard] = FurUtil.getAbsoluteAngle(basePoints[ret], basePoints[ret+1], basePoints[deltaIndex],basePoints[deltaIndex+1]);
					if(_edge[nBoard].material_type == EdgeMaterialTypeEnum.NO_MATERIAL)
					{
						angleY[nBoard] = angleX[nBoard];
					}
					FurUtil.rotateZAxis(edgevert[nBoard], angleX[nBoard]);
					
					FurUtil.shiftVert(edgevert[nBoard], bp[0] + basePoints[deltaIndex], bp[1] + basePoints[deltaIndex+1], bp[2]);
					nBoard++;
				}else if(testArr[i]==4)
				{
					// State value 4 gets the same treatment as the round branch below.
					angleX[nBoard] = angleX[nBoard-1]-BoardObject.math_pi4;
					
					if(_edge[nBoard].material_type == EdgeMaterialTypeEnum.NO_MATERIAL)
					{
						angleY[nBoard] = angleX[nBoard];
					}
					FurUtil.rotateZAxis(edgevert[nBoard], -Math.PI/2.0 * (i+1));
					FurUtil.shiftVert(edgevert[nBoard], bp[0] + basePoints[deltaIndex], bp[1] + basePoints[deltaIndex+1], bp[2]);
					nBoard++;
				}else if(testArr[i]==Corner.stateRound)
				{
					angleX[nBoard] = angleX[nBoard-1]-BoardObject.math_pi4;
					
					if(_edge[nBoard].material_type == EdgeMaterialTypeEnum.NO_MATERIAL)
					{
						angleY[nBoard] = angleX[nBoard];
					}
					FurUtil.rotateZAxis(edgevert[nBoard], -Math.PI/2.0 * (i+1));
					FurUtil.shiftVert(edgevert[nBoard], bp[0] + basePoints[deltaIndex], bp[1] + basePoints[deltaIndex+1], bp[2]);
					nBoard++;
				}else if(testArr[i]==Corner.stateInnerRound)
				{
					angleX[nBoard] = angleX[nBoard-1]-BoardObject.math_pi4;
					if(_edge[nBoard].material_type == EdgeMaterialTypeEnum.NO_MATERIAL)
					{
						angleY[nBoard] = angleX[nBoard];
					}
					FurUtil.rotateZAxis(edgevert[nBoard], -Math.PI/2.0 * (i+1));
					FurUtil.shiftVert(edgevert[nBoard], bp[0] + basePoints[deltaIndex], bp[1] + basePoints[deltaIndex+1], bp[2]);
					nBoard++;
				}
			}
			
			// The two extra objects beyond the edges hold the face and back planes.
			int allObjCount = _edge.Length+2;
			//create side board edges
			if(!createBoardObjects(allObjCount))
			{
				return -1;
			}
			// The current CAD transform is used both for the stored base points and for meshing.
			Tform trf = bCAD.getTform();
			writeData(ObjID, bp, trf);	//записуем свойства платы

			nBoard = 0;
			sectionBasePoints[2] = 0;
			// Meshes follow the same slot walk: straight pieces use 2 rows of Length/6 points,
			// arcs use _segm+1 rows of the full profile.
			for (int cnt=0; cnt<4; cnt++)
			{
				m_edgeObj[nBoard].Exts = new EXT3D[] {getMesh( edgevert[nBoard], edgevert[nBoard].Length/6, 2, _edge[nBoard], trf )};
				nBoard++;
				if(testArr[cnt]==Corner.stateChamfer)
				{
					m_edgeObj[nBoard].Exts = new EXT3D[]{ getMesh(edgevert[nBoard], edgevert[nBoard].Length/6, 2, _edge[nBoard], trf )};
					nBoard++;
				}else if(testArr[cnt]==Corner.stateRound)
				{
					sectionBasePoints[0] = baseRad[cnt*2] + bp[0];
					sectionBasePoints[1] = baseRad[cnt*2+1] + bp[1];
					vtVerticesNew = getRevolve(sectionBasePoints, edgevert[nBoard], 0, Math.PI/2.0, _segm);
					m_edgeObj[nBoard].Exts = new EXT3D[] {
						getMesh(vtVerticesNew,  edgevert[nBoard].Length/3, _segm+1, _edge[nBoard], trf)};
					nBoard++;
				}else if(testArr[cnt]==Corner.stateInnerRound)
				{
					sectionBasePoints[0] = baseRad[cnt*2] + bp[0];
					sectionBasePoints[1] = baseRad[cnt*2+1] + bp[1];
					vtVerticesNew = getRevolve(sectionBasePoints, edgevert[nBoard], 0, Math.PI/2.0, _segm);
					m_edgeObj[nBoard].Exts = new EXT3D[] {
						getMesh(vtVerticesNew,  edgevert[nBoard].Length/3, _segm+1, _edge[nBoard], trf)};
					nBoard++;
				}
			}
			// changeNormal runs on every edge object once all meshes exist.
			for (int i = 0; i < m_edgeObj.Length; i++)
				{
				FurUtil.changeNormal(m_edgeObj[i]);
				}
			// Both face outlines use the same data at the origin; the second is built with
			// clockwise true.
			createPlanes( bp, trf, getPlaneVert(0, 0, data,
				false ), getPlaneVert(0, 0, data,
				true ) );

			createHoles( bp, trf );
			createFormMilling(bp, trf);
			createStraightSawcut(bp, trf);
			createStraightSawcut1(bp, trf);
			apply();
			setObjectsTypeData();
			
			setTexture(trf, textureAngleX, angleY);
			
			//create cross
			if(ObjID!=-1)
				createCross(bp);
			return ObjID;
		}	
		
		/// <summary>
		/// Resets creation state, syncs edges with botNorm, then takes either the simple path or
		/// builds profiled edges. The profiled path validates first to fill edgevert, joins
		/// neighbouring profiles, places each strip, mitres the joints, meshes, and builds the
		/// faces from the reduced outlines. Returns ObjID, or -1 when edges are missing, too few or
		/// invalid.
		/// </summary>
		public virtual int createBoard(double[] bp)
		{
			initializeBoardCreation();
			setBotNormForEdges();
		
			if(simple)
			{
				return createSimpleBoard(bp);
			}
			if(_edge ==null)
				return -1;
			int bObjCount=4;
			int[] testArr=new int[]{0,0,0,0};
			if((testArr[0]=cnLB.ObjState)!=0)bObjCount++;
			if((testArr[1]=cnLT.ObjState)!=0)bObjCount++;
			if((testArr[2]=cnRT.ObjState)!=0)bObjCount++;
			if((testArr[3]=cnRB.ObjState)!=0)bObjCount++;
			if(_edge.Length<bObjCount )		//преобразование могло привести к уменьшению элементов рамки
				return -1;
			Line l1 = new Line(), l2 = new Line();
			Point2D p;
			double[] apex1 = new double[3], apex2 = new double[3];
			SmpBoardData mainData=new SmpBoardData(getSmpBoardData());
			SmpBoardData upData=new SmpBoardData(mainData);
			SmpBoardData downData=new SmpBoardData(mainData);
			if(!valid(mainData, upData, downData))
				return -1;
			// Offsets of the bottom and left side, used later to place the two face outlines.
			double LBsizeH=edgevert[0][edgevert[0].Length-2];
			double LBsizeV=edgevert[0][1];
			int j=1;
			if(testArr[0]!=0)j++;
			double RBsizeH=edgevert[j][edgevert[j].Length-2];
			double RBsizeV=edgevert[j][1];
			// Profiles are joined to their predecessor in slot order, then again backwards from
			// the last slot, so every profile has seen both neighbours.
			for(int i=1;i<bObjCount;i++)
			{
				edgevert[i]=_edge[i].addVertices(edgevert[i], edgevert[i-1]);
			}
			j=bObjCount-1;//обходим в другую сторону
			for(int i=bObjCount-2;i>-1;i--)
			{
				edgevert[i]=_edge[i].addVertices(edgevert[i], edgevert[j]);
			}

			//create base points
			double[] basePoints = new double[]{ 0,0,0, 0,0,0, 0,bSize,0, 0,bSize,0,
				aSize,bSize,0, aSize,bSize,0, aSize,0,0, aSize,0,0};
			
			double[] baseRad = new double[8];
			baseRad[3] = bSize;
			baseRad[4] = aSize;
			baseRad[5] = bSize;
			baseRad[6] = aSize;
			double[] angleX = new double[edgevert.Length];
			double[] textureAngleX = createTextureAngleX(edgevert.Length);
			double[] angleY = createTextureAngleY(edgevert.Length);
			double[] sectionBasePoints = new double[3];
			double[] vtVerticesNew;
			getBase_And_BaseRad(testArr, basePoints, baseRad);
			int nBoard = 0;
			//scal
			for(int i=0;i<4;i++)
			{
				j= i*6;
				int ret = j-3;
				if(ret<0)
				{
					ret=12*2-3;
				}
				angleX[nBoard] = -Math.PI/2.0 * i;
				angleY[nBoard] = angleX[nBoard];
				
				edgevert[nBoard] = FurUtil.setArraySize(edgevert[nBoard], edgevert[nBoard].Length*2);
				Vectmatr.vectCopy(edgevert[nBoard], edgevert[nBoard], 
					(edgevert[nBoard].Length)/2, 0,  edgevert[nBoard].Length/2);
				Vectmatr.vectCopy(apex1, basePoints, 0, ret);
				Vectmatr.vectCopy(apex2, basePoints, 0, j);
				FurUtil.shiftVert(edgevert[nBoard], vect_dist3(apex1, apex2), 0,0, 0, edgevert[nBoard].Length/6);
				
				
				FurUtil.rotateZAxis(edgevert[nBoard], angleX[nBoard]);
				FurUtil.shiftVert(edgevert[nBoard], bp[0] + basePoints[j], bp[1] + basePoints[j+1], bp[2]);
				nBoard++;
				j= i*6+1*3;
				ret = j-3;

				//if this is chamfer
				if(testArr[i]==Corner.stateChamfer)
				{
					edgevert[nBoard] = FurUtil.setArraySize(edgevert[nBoard], edgevert[nBoard].Length*2);
					Vectmatr.vectCopy(edgevert[nBoard], edgevert[nBoard], 
						(edgevert[nBoard].Length)/2, 0,  edgevert[nBoard].Length/2);
					Vectmatr.vectCopy(apex1, basePoints, 0, ret);
					Vectmatr.vectCopy(apex2, basePoints, 0, j);
					FurUtil.shiftVert(edgevert[nBoard], vect_dist3(apex1, apex2), 0,0, 0, edgevert[nBoard].Length/6);
					angleX[nBoard] = FurUtil.getAbsoluteAngle(basePoints[ret], basePoints[ret+1], basePoints[j],basePoints[j+1]);
					if(_edge[nBoard].material_type == EdgeMaterialTypeEnum.NO_MATERIAL)
					{
						angleY[nBoard] = angleX[nBoard];
					}
					FurUtil.rotateZAxis(edgevert[nBoard], angleX[nBoard]);
					
					FurUtil.shiftVert(edgevert[nBoard], bp[0] + basePoints[j], bp[1] + basePoints[j+1], bp[2]);
					
				}else if(testArr[i]==Corner.stateRound)
				{
					angleX[nBoard] = angleX[nBoard]-BoardObject.math_pi4;
					
					if(_edge[nBoard].material_type == EdgeMaterialTypeEnum.NO_MATERIAL)
					{
						angleY[nBoard] = angleX[nBoard];
					}
					FurUtil.rotateZAxis(edgevert[nBoard], -Math.PI/2.0 * (i+1));
					FurUtil.shiftVert(edgevert[nBoard], bp[0] + basePoints[j], bp[1] + basePoints[j+1], bp[2]);
				}
				// nBoard moves past a corner slot only for a non-simple corner; the chamfer and
				// round branches above leave it unchanged.
				if(testArr[i]!=0)
					nBoard++;		
			}
			
			//веденим объекты со спарениваниями
			int dim = edgevert[0].Length/6;
			// dim is the point count per profile half, taken from slot 0 and used for every slot.
			j=0;
			
			// Forward mitre. At each joint whose corner is not round, every profile point's line
			// through the strip is intersected with the matching line of the next strip, and both
			// ends move to the crossing so adjacent strips meet without gaps.
			for(int i=0;i<4;i++)
			{
				int j1 = j;//then
				int j2 = j+1;
				// Stops once the next slot would pass the last edge.
				if(j2>bObjCount-1)
					break;
				if(testArr[i] != Corner.stateRound)
				{
					int numelem2 = edgevert[j2].Length/2;
					for(int k=0;k<dim;k++)
					{
						int b = k*3+numelem2;
						int f = k*3;
						l1.reInit(edgevert[j1][b], edgevert[j1][b+1], edgevert[j1][f], edgevert[j1][f+1]);
						l2.reInit(edgevert[j2][b], edgevert[j2][b+1], edgevert[j2][f], edgevert[j2][f+1]);
						p = this.getCrossPoint(l1, l2);
						edgevert[j2][f] = edgevert[j1][b] = p.x;
						edgevert[j2][f+1] = edgevert[j1][b+1] = p.y;
					}
				}
				if(testArr[i]==0)
				{
					j+=1;
				}else{
					j+=2;
				}
			}
			
			//scal2
			j=0;
			// Backward mitre, pairing each slot with the one before it. The bottom wraps to the
			// last slot and checks RB's state, and this time the current strip's front and the
			// previous strip's back are moved.
			for(int i=0;i<4;i++)
			{
				int j1 = j;
				int j2 = j-1;
				int s = i-1;
				if(j2<0)
				{
					j2=edgevert.Length-1;
					s=3;
				}
				if(testArr[s] != Corner.stateRound)
				{
					int numelem2 = edgevert[j2].Length/2;
					for(int k=0;k<dim;k++)
					{
						int b = k*3+numelem2;
						int f = k*3;
						l1.reInit(edgevert[j1][b], edgevert[j1][b+1], edgevert[j1][f], edgevert[j1][f+1]);
						l2.reInit(edgevert[j2][b], edgevert[j2][b+1], edgevert[j2][f], edgevert[j2][f+1]);
						p = this.getCrossPoint(l1, l2);
						edgevert[j2][b] = edgevert[j1][f] = p.x;
						edgevert[j2][b+1] = edgevert[j1][f+1] = p.y;
					}
				}
				if(testArr[i]==0)
				{
					j+=1;
				}else{
					j+=2;
				}
			}
			
			//create board edges
			int obj = _edge.Length+2;
			
			Tform trf = bCAD.getTform();
	
			if(!createBoardObjects(obj))
			{
				return -1;
			}
			j=0;
			sectionBasePoints[2] = 0;
			for (int cnt=0; cnt<4; cnt++)
			{
				m_edgeObj[j].Exts = new EXT3D[] {getMesh( edgevert[j], edgevert[j].Length/6, 2, _edge[j], trf )};		
				j++;
				if(testArr[cnt]==Corner.stateChamfer)
				{
					m_edgeObj[j].Exts = new EXT3D[]{ getMesh(edgevert[j], edgevert[j].Length/6, 2, _edge[j], trf )};
					j++;
				}else if(testArr[cnt]==Corner.stateRound)
				{
					sectionBasePoints[0] = baseRad[cnt*2] + bp[0];
					sectionBasePoints[1] = baseRad[cnt*2+1] + bp[1];
					vtVerticesNew = getRevolve(sectionBasePoints, edgevert[j], 0, Math.PI/2.0, _segm);
					m_edgeObj[j].Exts = new EXT3D[] {
													 getMesh(vtVerticesNew,  edgevert[j].Length/3, _segm+1, _edge[j], trf)};
					j++;
				}
			}
			for (int i = 0; i < m_edgeObj.Length; i++)
			{
				FurUtil.changeNormal(m_edgeObj[i]);
			}
			// The bottom face outline is offset by the last-vertex offsets of the left and bottom
			// sides and the top face by the first-vertex offsets, each built from its reduced
			// data.
			createPlanes( bp, trf, getPlaneVert( RBsizeH, LBsizeH,
				downData,
				false ), getPlaneVert( RBsizeV, LBsizeV,
				upData,	
				true ) );

			createHoles( bp, trf );
			createFormMilling(bp, trf);
			createStraightSawcut(bp, trf);
			createStraightSawcut1(bp, trf);
			apply();
			setObjectsTypeData();
			setTexture(trf, textureAngleX, angleY);
			
			// edgevert is dropped here, so validHole needs a fresh valid() after a build.
			edgevert = null;
		
			//draw cross
			if(ObjID!=-1)
			{
				createCross(bp);
				writeData(ObjID, bp, trf);	//write board data			
			}
			
			return ObjID;
		}
		
		/// <summary>
		/// Builds at the origin.
		/// </summary>
		public override int createBoard()
		{
			double[] uo = new double[] {0, 0, 0};
			return createBoard(uo);
		}
		
		/// <summary>
		/// A line shorter than tolerance has no direction, so its first point is used instead of an
		/// intersection; l1 is tested first.
		/// </summary>
		private Point2D getCrossPoint(Line l1, Line l2)
		{
			Point2D p;
			if(Math.Abs(l1.getLength())<FurnitureObject.tolerance)
			{
				double[] vert = l1.getFirstPoint();
				p = new Point2D(vert[0], vert[1]);
			}else
				if(Math.Abs(l2.getLength())<FurnitureObject.tolerance)
			{
				double[] vert = l2.getFirstPoint();
				p = new Point2D(vert[0], vert[1]);
			}else 
				p = FurUtil.getLineXPoint(l1, l2);
			return p;
		}

		/// <summary>
		/// Loads only when both the record and the base points exist (chk returns 1). ObjID is set
		/// first and goes back to -1 when the read fails.
		/// </summary>
		public override bool fromBCAD(int obj)
		{
			ObjID = obj;
			if(1 != bCAD.chkObjectData(obj, saveDataGuid))
			{
				return false;
			}

			if(1!= bCAD.chkObjectVertices(obj, saveVertGuid))
			{
				return false;
			}
			m_setSizeFromVert = true;
			if(readData(obj))
				return true;
			ObjID = -1;
			return false;
		}
		
		public override int ObjType
		{
			get{ return 0; }
		}

		/// <summary>
		/// Report data: areas are products of sizes times 1e-6, and core sizes come from
		/// getBoardBoundWithoutEdge. dLeft..dBottom stay 0, so face and back sizes equal a and b
		/// whenever those covers exist. Example 600x400: square 0.24, _len 0.6.
		/// </summary>
		public override FurnitureObjectData getData()
		{
			FurnitureObjectData v=new FurnitureObjectData();
			v.name=this.Name;
			v.code=this.Code;
			v.comment=this.Comment;
			v.materialCore=materialCore;
			v.materialBack=materialBack;
			v.materialFace=materialFace;
			v.a=v.a_real=aSize;
			v.b=v.b_real=bSize;
			v.t=_thickness;
			v.square=aSize*bSize*0.000001;
			
			v._len = aSize*0.001;
			double[] realSize = getBoardBoundWithoutEdge();
			
			v.a_core=realSize[0];
			v.b_core=realSize[1];
			
			v.materialSquare=realSize[0]*realSize[1]*0.000001;
			v.textureAngle = textureAngle;
			v.botNorm = botNorm;
			double dLeft = 0, dRight=0, dTop=0, dBottom=0;
			v.edgeLength = 0;

			if(materialBack!=null)
			{
				
				double dAB = Math.Max(dTop, dBottom);
				double dBB = Math.Max(dLeft, dRight);
				v.a_back = v.a + dBB;
				v.b_back = v.b + dAB;
				v.backMaterialSquare = v.a_back*v.b_back*0.000001;
			}
			else{
				v.backMaterialSquare=0;
			}
			
			if(materialFace!=null)
			{
				
				double dAF = Math.Max(dTop, dBottom);
				double dBF = Math.Max(dLeft, dRight);
				v.a_face = v.a + dBF;
				v.b_face = v.b + dAF;
				v.faceMaterialSquare = v.a_face*v.b_face*0.000001;
			}else{
				v.faceMaterialSquare  = 0;
			}
			
			v.length_coreCutting = v.a_core;
			v.width_coreCutting = v.b_core;
			v.length_faceCutting = v.a_face;
			v.width_faceCutting = v.b_face;
			v.length_backCutting = v.a_back;
			v.width_backCutting = v.b_back;
			return v;
		}


		/// <summary>
		/// Adds corner and per-edge equality to the base comparison. Boards with four or fewer
		/// edges, or with different edge counts, are never equal, and anything that is not a
		/// SmpBoard returns false whatever the base says.
		/// </summary>
		public override bool Equals(object obj)
		{
			bool b = base.Equals(obj);
			if(obj is SmpBoard)
			{
				SmpBoard sb = (SmpBoard)obj;
				b &= this.cnLT.equals(sb.cnLT);
				b &= this.cnLB.equals(sb.cnLB);
				b &= this.cnRT.equals(sb.cnRT);
				b &= this.cnRB.equals(sb.cnRB);
				if(this._edge!=null && sb._edge !=null && this._edge.Length >3 
					&& sb._edge.Length >3 && this._edge.Length == sb._edge.Length)
				{
					for(int i = 0; i<this._edge.Length; i++)
					{		
						b &= this._edge[i].Equals(sb._edge[i]);		
					}
				}else
				{
					b = false;
				}
				return b;
			}
			return false;
		}

		public override bool equals(IFurnitureObject obj)
		{
			return Equals(obj);
		}

		/// <summary>
		/// Loads the CAD object into a new board and compares; a failed load means not equal.
		/// </summary>
		public override bool equals(int objID)
		{
			SmpBoard obj = new SmpBoard(FurnitureObject._ctxt);
			if(!obj.fromBCAD(objID))return false;
			return equals(obj);
		}
		
		/// <summary>
		/// Needs both the base board check and the simple-board record.
		/// </summary>
		public static bool isThisType(int obj)
		{
			return BoardObject.isThisType(obj) && bCAD.chkObjectData(obj, StdGuids.SimpleBoardGuid) ==1;
		}
		
		public virtual double vect_dist3(double[] v1, double[] v2)
		{
			double x, y, z;
			x= v1[0]-v2[0];
			y =v1[1]-v2[1];
			z = v1[2]-v2[2];
			return Math.Sqrt(x*x+y*y+z*z);
		}
		
		/// <summary>
		/// Core and cover prices are per unit area and multiplied by SizeA*SizeB, and the edge
		/// price is added before the total is scaled by 1e-6. Example core 10, face 2, back 2 on
		/// 600x400 with no edge price: 14 * 240000 * 1e-6 = 3.36.
		/// </summary>
		public override double getPrice()
		{
			double sum = 0;
			if(materialCore != null)
			{
				sum+=materialCore.m_price;
			}
			if(materialFace!=null)
			{
				sum+=materialFace.m_price;
			}
			if(materialBack!=null)
			{
				sum+=materialBack.m_price;
			}
			sum*=SizeA*SizeB;	//in mm^2
			return (sum+getEdgePrice())*1e-6;
		}
		
		/// <summary>
		/// Walks _edge in slot order. Each side uses its straight length between corners and each
		/// non-simple corner its own edge length; a piece counts only when both perimeter and
		/// length exceed tolerance. Example: bottom of a 600 board with LB/RB Hsize 50/30 has
		/// length 520, multiplied by perimeter and price.
		/// </summary>
		private double getEdgePrice()
		{
			double sum = 0;
			if(_edge!= null)
			{
				//bottom edge
				double price;
				double len;
				int i = 0;
				if(this._edge[i]._material!=null)
				{
					price = _edge[i].getPerimeter();
					len = aSize - cnLB.Hsize - cnRB.Hsize;
					if(price>FurnitureObject.tolerance && len>FurnitureObject.tolerance)
					{
						sum+=_edge[i]._material.m_price*price*len;
					}
				}
				i++;

				// The index passes a corner slot only for a non-simple corner, matching the _edge
				// layout.
				if(cnLB.ObjState!=Corner.stateSimple && _edge[i]._material!=null)
				{
					price = _edge[i].getPerimeter();
					len = FurUtil.getCornerEdgeLenght(cnLB);
					if(price>FurnitureObject.tolerance && len>FurnitureObject.tolerance)
					{
						sum+=price*_edge[i]._material.m_price*len;
					}
					i++;
				}
				
				if(this._edge[i]._material!=null)
				{
					price = _edge[i].getPerimeter();
					len = bSize - cnLB.Vsize-cnLT.Vsize;
					if(price>FurnitureObject.tolerance && len>FurnitureObject.tolerance)
					{
						sum+=_edge[i]._material.m_price*price*len;
					}
				}
				i++;

				if(cnLT.ObjState!=Corner.stateSimple && _edge[i]._material!=null)
				{
					price = _edge[i].getPerimeter();
					len = FurUtil.getCornerEdgeLenght(cnLT);
					if(price>FurnitureObject.tolerance && len>FurnitureObject.tolerance)
					{
						sum+=price*_edge[i]._material.m_price*len;
					}
					i++;
				}

				if(this._edge[i]._material!=null)
				{
					price = _edge[i].getPerimeter();
					len = aSize - cnLT.Hsize-cnRT.Hsize;
					if(price>FurnitureObject.tolerance && len>FurnitureObject.tolerance)
					{
						sum+=_edge[i]._material.m_price*price*len;
					}
				}
				i++;

				if(cnRT.ObjState!=Corner.stateSimple && _edge[i]._material!=null)
				{
					price = _edge[i].getPerimeter();
					len = FurUtil.getCornerEdgeLenght(cnRT);
					if(price>FurnitureObject.tolerance && len>FurnitureObject.tolerance)
					{
						sum+=price*_edge[i]._material.m_price*len;
					}
					i++;
				}

				if(this._edge[i]._material!=null)
				{
					price = _edge[i].getPerimeter();
					len = bSize - cnRT.Vsize-cnRB.Vsize;
					if(price>FurnitureObject.tolerance && len>FurnitureObject.tolerance)
					{
						sum+=_edge[i]._material.m_price*price*len;
					}
				}
				i++;

				if(cnRB.ObjState!=Corner.stateSimple && _edge[i]._material!=null)
				{
					price = _edge[i].getPerimeter();
					len = FurUtil.getCornerEdgeLenght(cnRB);
					if(price>FurnitureObject.tolerance && len>FurnitureObject.tolerance)
					{
						sum+=price*_edge[i]._material.m_price*len;
					}
				}
			}
			return sum;
		}	
		
		public override double RealSizeA
		{
			get
			{
				return SizeA;
			}
		}

		public override double RealSizeB
		{
			get
			{
				return SizeB;
			}
		}
		
		/// <summary>
		/// Gives two-point lines, or arc polylines for rounded corners, for edges that have
		/// material, each drawn EDGE_DELTA inside the outline. The array is sized by a first pass
		/// over haveMaterial, so the second pass has to pick out the same edges. Arcs use the
		/// radius minus EDGE_DELTA, or 0 when the radius is smaller.
		/// </summary>
		public override double[][] getEdgeVertices()
		{
			int num=0;
			int j = 0;
			int k;
			for (k = 0; k < _edge.Length; k++)
			{
				if(haveMaterial(_edge[k]))num++;
			}
			double[][] edgeVert = new double[num][];
			
			// Corner insets never drop below EDGE_DELTA: with LB Hsize 0 the bottom line starts at
			// x = EDGE_DELTA.
			double LBDeltaH = cnLB.Hsize < EDGE_DELTA ? EDGE_DELTA:cnLB.Hsize;
			double RBDeltaH = cnRB.Hsize < EDGE_DELTA ? EDGE_DELTA:cnRB.Hsize;
			double LTDeltaH = cnLT.Hsize < EDGE_DELTA ? EDGE_DELTA:cnLT.Hsize;
			double RTDeltaH = cnRT.Hsize < EDGE_DELTA ? EDGE_DELTA:cnRT.Hsize;
			double LBDeltaV = cnLB.Vsize < EDGE_DELTA ? EDGE_DELTA:cnLB.Vsize;
			double RBDeltaV = cnRB.Vsize < EDGE_DELTA ? EDGE_DELTA:cnRB.Vsize;
			double LTDeltaV = cnLT.Vsize < EDGE_DELTA ? EDGE_DELTA:cnLT.Vsize;
			double RTDeltaV = cnRT.Vsize < EDGE_DELTA ? EDGE_DELTA:cnRT.Vsize;
			double delta;

			k = 0;
			
			//edge 0
			if(haveMaterial(_edge[k]))
				edgeVert[j++] = new double[]{LBDeltaH, EDGE_DELTA , 0, aSize-RBDeltaH, EDGE_DELTA, 0};
			k++;
			if(cnLB.ObjState!=0)
			{
				if(haveMaterial(_edge[k]))
				{
					if(cnLB.ObjState == Corner.stateChamfer)
						edgeVert[j++] = new double[]{LBDeltaH, EDGE_DELTA , 0, EDGE_DELTA, LBDeltaV, 0};
					else
					{
						// Any non-chamfer state, inner round included, takes the arc branch.
						delta = cnLB.Radius < EDGE_DELTA ? 0 : cnLB.Radius - EDGE_DELTA;
						edgeVert[j++] = Math3D.arcToPLine(new double[] {EDGE_DELTA + delta, EDGE_DELTA + delta, 0}
						, delta, -Math.PI, -Math.PI/2, _segm);
					}
				}
				k++;
			}
			//edge1
			if(haveMaterial(_edge[k]))
				edgeVert[j++] = new double[]{EDGE_DELTA, LBDeltaV , 0, EDGE_DELTA, bSize - LTDeltaV, 0};
			k++;
			
			if(cnLT.ObjState!=0)
			{
				if(haveMaterial(_edge[k]))
				{
					if(cnLT.ObjState==Corner.stateChamfer)
						edgeVert[j++] = new double[]{LTDeltaH, bSize - EDGE_DELTA , 0, EDGE_DELTA, bSize - LTDeltaV, 0};
					else
					{
						delta = cnLT.Radius < EDGE_DELTA ? 0 : cnLT.Radius - EDGE_DELTA;
						edgeVert[j++] = Math3D.arcToPLine(new double[] {EDGE_DELTA + delta, bSize - EDGE_DELTA - delta, 0}
						, delta, Math.PI/2, Math.PI, _segm);
					}
				}
				k++;
			}
			//edge2
			if(haveMaterial(_edge[k]))
				edgeVert[j++] = new double[]{LTDeltaH, bSize - EDGE_DELTA , 0, aSize-RTDeltaH, bSize-EDGE_DELTA, 0};
			k++;

			if(cnRT.ObjState!=0)
			{
				if(haveMaterial(_edge[k]))
				{
					if(cnRT.ObjState==Corner.stateChamfer)
						edgeVert[j++] = new double[]{aSize-RTDeltaH, bSize - EDGE_DELTA , 0, aSize-EDGE_DELTA, bSize-RTDeltaV, 0};
					else
					{
						delta = cnRT.Radius < EDGE_DELTA ? 0 : cnRT.Radius - EDGE_DELTA;
						edgeVert[j++] = Math3D.arcToPLine(new double[] {aSize - EDGE_DELTA - delta, bSize - EDGE_DELTA - delta, 0}
						, delta, 0, Math.PI/2, _segm);
					}
				}
				k++;
			}
			//edge3
			if(haveMaterial(_edge[k]))
				edgeVert[j++] = new double[]{aSize - EDGE_DELTA , RBDeltaV, 0, aSize-EDGE_DELTA , bSize - RTDeltaV, 0};
			k++;
			if(cnRB.ObjState!=0 && haveMaterial(_edge[k]))
			{
				if(cnRB.ObjState==Corner.stateChamfer)
					edgeVert[j++] = new double[]{aSize-RBDeltaH, EDGE_DELTA , 0, aSize-EDGE_DELTA, RBDeltaV, 0};
				else
				{
					delta = cnRB.Radius < EDGE_DELTA ? 0 : cnRB.Radius - EDGE_DELTA;
					edgeVert[j++] = Math3D.arcToPLine(new double[] {aSize - EDGE_DELTA - delta, EDGE_DELTA + delta, 0}
					, delta, -Math.PI/2, 0, _segm);
				}
			}
			// Mirrored like the outline in getContourVertices when the bottom is not the normal
			// side.
			if(edgeVert!=null && !botNorm && changePlane)
			{
				for(int i=0; i<edgeVert.Length; i++)
				{
					if(edgeVert[i]!=null)
						mirrorVert(edgeVert[i], aSize);
				}
			}
			return edgeVert;
		}
		
		/// <summary>
		/// Writes the record only when the name update reports 0, and returns that status.
		/// </summary>
		public override int updateBoardData()
		{
			int set = FurUtil.setSameObjectCommentName( (bCAD)_ctxt, ObjID, Name );
			if( 0 == set )
			{
				set = bCAD.setObjectData( ObjID, saveDataGuid, writeData() );
			}
			return set;
		}

		/// <summary>
		/// True as soon as any edge slot has a material thickness above tolerance.
		/// </summary>
		private bool isHaveEdgeMaterialThickness()
		{
			for(int i=0; i<_edge.Length; i++)
			{
				if(Math.Abs(getEdgeMaterialThickness(i))>FurnitureObject.tolerance)
				{
					return true;
				}
			}
			return false;
		}

		public virtual List<ContBase.ContItem> getBoardContItem(bool checkForNull)
		{
			SmpBoardData data = this.getSmpBoardData();
			return data.getContItems(checkForNull);
		}
		
		/// <summary>
		/// Returns null when an item fails to add with a code other than 0 or 1, or on any
		/// exception. Holes without a path are skipped, and HoleContours is set only when at least
		/// one path remains.
		/// </summary>
		public override ContBase.Contour getBoardContour()
		{
			ContBase.ContPath path = null;
			try
			{
				path = new ContBase.ContPath();
				path.ObjType = 6;
				List<ContBase.ContItem> items = this.getBoardContItem(true);
				for(int i=0; i<items.Count; i++)
				{
					int errCode =  path.Add(items[i]);
					if(errCode!=0 &&
						errCode!= 1)
					{
						return null;
					}
				}
			}catch(Exception)
			{
				return null;
			}
			ContBase.Contour cont = new ContBase.Contour();
			cont.ObjType = 2;
			cont.MainContour = path;
			if(_holes!=null)
			{
				List<ContBase.ContPath> paths = new List<ContBase.ContPath>();
				for(int i=0; i<_holes.Length; i++)
				{
					ContBase.ContPath holePath =_holes[i].getHoleContPath();
					if(holePath!=null)paths.Add(holePath);
				}
				if(paths.Count>0)
				{
					ContBase.ContPath[] holePaths = paths.ToArray();
					cont.HoleContours = holePaths;
				}
			}
			return cont;
		}

		/// <summary>
		/// Bulk loader: records and base points for all ids come from two calls, ids lacking either
		/// are skipped, and each board is set up like readData(int) before parsing. Returns null
		/// for a null objID or when nothing loads.
		/// </summary>
		public static SmpBoard[] createObjectsFromArray(bCADEditor ctxt, int[] objID)
		{
			List<SmpBoard> list = new List<SmpBoard>();
			if(objID == null)
				return null;
			byte[][] data = bCAD.getObjectsData(objID, StdGuids.SimpleBoardGuid);
			double[][] pos = bCAD.getObjectsVertices(objID, StdGuids.BoardBasepointsGuid);
			for(int i=0; i<objID.Length; i++)
			{
				if(data[i] != null && data[i].Length != 0 && pos[i]!=null
					&& pos[i].Length !=0)
				{
					int obj = objID[i];
					SmpBoard sb = new SmpBoard(ctxt);
					sb.ObjID = obj;
					sb.m_setSizeFromVert = true;
					sb.Name = bCAD.getObjectKind(obj);//сохраняем имя из store
					sb._fromModified =  bCAD.parentModified(obj);
					sb.basePoints = pos[i];
					sb.Comment = bCAD.getObjectComment( obj );
					sb.testMirror();
					sb.m_readNameFromStream = false;
					if(sb.readData(data[i]))
					{
						list.Add(sb);
					}
				}
			}
			if(list.Count == 0)
				return null;
			return list.ToArray();
		}
	
		/// <summary>
		/// Takes the larger corner sum per axis, floored at tolerance. Example: LB/RB Hsize 50/30
		/// and LT/RT Hsize 20/0 give aMin = max(80, 20) = 80.
		/// </summary>
		private void calculateMinSizeByCorners()
		{
			aMin = Math.Max(cnLB.Hsize+cnRB.Hsize, cnLT.Hsize+cnRT.Hsize);
			bMin = Math.Max(cnLB.Vsize+cnLT.Vsize, cnRB.Vsize+cnRT.Vsize);
			if(aMin<FurnitureObject.tolerance)
				aMin = FurnitureObject.tolerance;
			if(bMin<FurnitureObject.tolerance)
				bMin = FurnitureObject.tolerance;
		}
		
		/**
		 * remove corners if they are smaller than edge
		 */
		private bool isNeedRemove(Corner cn, int vert, int horz)
		{
			// The corner is dropped when either edge's material thickness reaches its size, with
			// equality within tolerance counting as reaching it.
			double matThickV = getEdgeMaterialThickness(vert);
			double matThickH = getEdgeMaterialThickness(horz);

			if( matThickV >= cn.Hsize 
				|| Math.Abs(matThickV - cn.Hsize)<FurnitureObject.tolerance)
				return true;
			if( matThickH >= cn.Vsize 
				|| Math.Abs(matThickH - cn.Vsize)<FurnitureObject.tolerance)
				return true;
			return false;
		}
		
		/// <summary>
		/// Maps each side and corner to its slot, makes corners no larger than their edge thickness
		/// simple, then rebuilds _edge without the dropped corner slots so the slot order matches
		/// the new corner states.
		/// </summary>
		private void removeCornerBeforeOffset()
		{
			int uperEdge = -1, lowerEdge = -1, sideEdge1 = -1, sideEdge2= -1, LBCorner = -1,
				LTCorner = -1, RTCorner = -1, RBCorner = -1;
			
			int i=0;
			
			uperEdge = i++;
			if(cnLB.ObjState!=Corner.stateSimple)
			{
				LBCorner = i++;
			}
			lowerEdge = i++;
			
			if(cnLT.ObjState!=Corner.stateSimple)
			{
				LTCorner = i++;
			}
			sideEdge1 = i++;
			if(cnRT.ObjState!=Corner.stateSimple)
			{
				RTCorner = i++;
			}
			sideEdge2 = i++;
			if(cnRB.ObjState!=Corner.stateSimple)
			{
				RBCorner = i++;
			}

			if(LBCorner != -1 && isNeedRemove( cnLB, lowerEdge, uperEdge)) 
			{
				LBCorner = -1;
				cnLB.ObjState = Corner.stateSimple;
			}
			if(LTCorner != -1 && isNeedRemove( cnLT, lowerEdge, sideEdge1))
			{
				LTCorner = -1;
				cnLT.ObjState = Corner.stateSimple;
			}
			if(RTCorner != -1 && isNeedRemove( cnRT, sideEdge2, sideEdge1))
			{
				RTCorner = -1;
				cnRT.ObjState = Corner.stateSimple;
			}
			if(RBCorner != -1 && isNeedRemove( cnRB, sideEdge2, uperEdge))
			{
				RBCorner = -1;
				cnRB.ObjState = Corner.stateSimple;
			}
			
			
			List<Edge> edges = new List<Edge>();
			edges.Add(_edge[uperEdge]);
			if(LBCorner != -1)
			{
				edges.Add(_edge[LBCorner]);
			}
			edges.Add(_edge[lowerEdge]);
			if(LTCorner != -1)
			{
				edges.Add(_edge[LTCorner]);
			}
			edges.Add(_edge[sideEdge1]);
			if(RTCorner != -1)
			{
				edges.Add(_edge[RTCorner]);
			}
			edges.Add(_edge[sideEdge2]);
			if(RBCorner != -1)
			{
				edges.Add(_edge[RBCorner]);
			}
			if(edges.Count == 0)
			{
				_edge = null;
			}else
			{
				_edge = edges.ToArray();
			}
		}
		
		/// <summary>
		/// get next item. if itemes are arcs then make a shifting back
		/// </summary>
		/// <param name="items"></param>
		/// <param name="curIdx"></param>
		/// <returns></returns>
		private static ContBase.ContItem getNextItem( List<ContBase.ContItem> items, int curIdx )
		{
			// The index wraps to 0 past the end; a null item makes the search continue from there.
			ContBase.ContItem item = null;
			int index = curIdx;
			try
			{
				index = curIdx+1;
				if( index>=0 && index < items.Count)
				{
					item = items[index];
				}else
				{
					index = 0;
					item = items[index];
				}
			}catch(Exception)
			{
				index = 0;
				item = items[index];
			}
			if(item == null)
			{
				return getNextItem(items, index);
			}
			return item;
		}
		
		/// <summary>
		/// get previous item. if itemes are arcs then make a shifting back
		/// </summary>
		/// <param name="items"></param>
		/// <param name="curIdx"></param>
		/// <returns></returns>
		private static ContBase.ContItem getPrevItem( List<ContBase.ContItem> items, int curIdx )
		{
			// The index wraps to the last item before the start; a null item makes the search
			// continue backward from there.
			ContBase.ContItem item = null;
			int index = curIdx;
			try
			{
				index = curIdx-1;
				if( index >=0 && index<items.Count)
				{
					item = items[ index ];
				}else
				{
					index = items.Count-1;
					item = items[ index ];
				}
			}catch(Exception)
			{
				index = items.Count-1;
				item = items[ index ];
			}
			if(item == null)
			{
				return getPrevItem(items, index);
			}
			return item;
		}

		/// <summary>
		/// Return the tangent for specified item. Tangent depends of 
		/// next/previous items
		/// </summary>
		/// <param name="items"></param>
		/// <param name="curIdx"></param>
		/// <param name="next"></param>
		/// <returns></returns>
		private double[] getTangent( List<ContBase.ContItem> items, int curIdx, bool next )
		{
			// For the next item, an arc gives tangent(false) and any other item tangent(true); for
			// the previous item it is the reverse. The result is normalised and inverted.
			ContBase.ContItem item = null;
			double[] tangent = null;
			if( next )
			{
				item = getNextItem( items, curIdx );
				if( item is ContBase.Arc )
				{
					tangent = item.tangent( false );
				}else
				{
					tangent = item.tangent( true );
				}
			}else
			{
				try
				{
					item = getPrevItem( items, curIdx );
				}catch(Exception)
				{
					item = items[items.Count-1];
				}
				if( item is ContBase.Arc )
				{
					tangent = item.tangent( true );
				}else
				{
					tangent = item.tangent( false );
				}
			}
			Vectmatr.vectNormal(tangent);
			Vectmatr.vecInvert(tangent);
			return tangent;
		}

		/// <summary>
		/// Retrieves offset items for items on board
		/// </summary>
		/// <returns></returns>
		private List<ContBase.ContItem> getOffsetedItems()
		{
			// Offsets each contour item by its edge's material thickness. j counts only non-null
			// items, so it follows the _edge slots while null placeholders pass straight through.
			// Arcs and lines take the neighbour tangents in opposite order, and any failed offset
			// returns null.
			List<ContBase.ContItem> offsetedItems = new List<ContBase.ContItem>();
			List<ContBase.ContItem> boardItems = getBoardContItem(false);
			ContBase.ContItem item;
			bool success = false;
			int j = 0;
			for( int i = 0; i < boardItems.Count; i++ )
			{
				if( boardItems[i] == null )
				{
					offsetedItems.Add(boardItems[i]);
					continue;
				}
				double matThickness = getEdgeMaterialThickness( j++ );
				if( Math.Abs( matThickness ) < FurnitureObject.tolerance )
				{
					item = boardItems[i];
				}else
				{
					if( boardItems[i] is ContBase.Arc )
					{
						ContBase.Arc arc = (ContBase.Arc)boardItems[i];
						item = arc.offset( matThickness, 
							getTangent( boardItems, i, true ) 
							, getTangent( boardItems, i, false ) 
							, false, ref success );
					}else
					{
						item = boardItems[i].offset( matThickness
							, getTangent( boardItems, i, false ) 
							, getTangent( boardItems, i, true ) 
							, true, ref success );
					}
					if( !success )
					{
						return null;
					}
				}
				if(item!=null)
					offsetedItems.Add( item );
			}
			return offsetedItems;
		}
		
		/// <summary>
		/// returns the crossing point for two polylines
		/// </summary>
		/// <param name="pl1"></param>
		/// <param name="pl2"></param>
		/// <returns></returns>
		private static double[] getCrossPoint( ContBase.PolyLine pl1, ContBase.PolyLine pl2 )
		{
			// Only the end points of each polyline are used, so the crossing is between their
			// chords.
			Line l1 = new Line(
				pl1.FirstPoint[0], pl1.FirstPoint[1],
				pl1.LastPoint[0], pl1.LastPoint[1] );
			Line l2 = new Line(
				pl2.FirstPoint[0], pl2.FirstPoint[1],
				pl2.LastPoint[0], pl2.LastPoint[1] );
			return l1.getCrossPoint( l2 );
		}
		
		/// <summary>
		/// ckecks for lines geometry and makes an adjustments
		/// </summary>
		/// <param name="items"></param>
		/// <returns></returns>
		private static bool createBoardPathObject( List<ContBase.ContItem> items )
		{
			//check for arc preceeding
			double[] arcStart, arcEnd;
			
			// Every arc must start where the next item begins (or ends, when that item is an arc)
			// and end where the previous one ends; otherwise the path is rejected.
			for( int i = 0; i < items.Count; i++ )
			{
				if( items[i]!=null && items[i] is ContBase.Arc )
				{
					arcStart = items[i].FirstPoint;
					ContBase.ContItem nextItem = getNextItem( items, i );
					if( nextItem is ContBase.Arc ) arcEnd = nextItem.LastPoint;
					else arcEnd = nextItem.FirstPoint;
					if( !ContBase.ContUtil.compareArrays( arcStart, arcEnd ) )
					{
						return false;
					}
					arcStart = items[i].LastPoint;
					ContBase.ContItem prev = getPrevItem( items, i );
					if( prev is ContBase.Arc ) arcEnd = prev.FirstPoint;
					else arcEnd = prev.LastPoint;
					if( !ContBase.ContUtil.compareArrays( arcStart, arcEnd ) )
					{
						return false;
					}
				}
			}
			
			// Each polyline is trimmed or extended to its crossings with neighbouring polylines.
			for( int i = 0; i < items.Count; i++ )
			{
				if( items[i] == null )
					continue;
				arcStart = null;
				arcEnd = null;
				//polyline's crossing results not in arcShape but in startAngle
				if( items[i] is ContBase.PolyLine )
				{
					// shape holds the first point at 0..2 and the last at 3..5, and those are
					// overwritten with the crossings.
					double [] shape = items[i].getShape();

					ContBase.ContItem next = getNextItem( items, i );
					ContBase.ContItem prev = getPrevItem( items, i );
					if( prev is ContBase.PolyLine )
					{
						arcStart = getCrossPoint( (ContBase.PolyLine)items[i], (ContBase.PolyLine)prev );
						if( arcStart == null )
						{
							return false;
						}
						Vectmatr.vectCopy( shape, arcStart );
					}
					//end polyline is crossing with the original
					if( next is ContBase.PolyLine )
					{
						arcEnd = getCrossPoint( (ContBase.PolyLine)items[i], (ContBase.PolyLine)next );
						if( arcEnd == null )
						{
							return false;
						}

						Vectmatr.vectCopy( shape, arcEnd, 3, 0 );
					}
					
					if(arcStart!=null || arcEnd!=null)
					{
						try
						{
							items[i] = (ContBase.ContItem) new ContBase.PolyLine(shape);  
						}catch(Exception)
						{
							return false;
						}
					} 
				} 
			}
			return true;
		}

		/// <summary>
		/// Chamfer legs are read back from the polyline's X and Y extents, and a round corner's
		/// radius from the arc.
		/// </summary>
		private void setCornerParam(ContBase.ContItem item, Corner cn)
		{
			if(cn.ObjState == Corner.stateChamfer)
			{
				ContBase.PolyLine pl = (ContBase.PolyLine)item;
				cn.ChamferH = Math.Abs(pl.FirstPoint[0] - pl.LastPoint[0]);
				cn.ChamferV = Math.Abs(pl.FirstPoint[1] - pl.LastPoint[1]);
			}else if(cn.ObjState == Corner.stateRound)
			{
				ContBase.Arc arc = ( ContBase.Arc )item;
				cn.Radius = arc.getRadiusA();
			}
		}
		
		/// <summary>
		/// Turns offset items into a validated board. The copy's path, sizes and base points come
		/// from the item bound relative to deltaBottomLeft, and its corners are re-read from the
		/// items at 1, 3, 5, 7, where null means the corner became simple. Returns null when the
		/// path, the corner read or valid() fails.
		/// </summary>
		private static SmpBoard buildBoard( SmpBoard brd, List<ContBase.ContItem> items, double[] deltaBottomLeft )
		{
			if(!createBoardPathObject( items ) )
				return null;

			SmpBoard newBoard = new SmpBoard( brd );
			int res;
			ContBase.ContPath newPath = new ContBase.ContPath();
			newPath.ObjType = 6;
			for( int i = 0; i < items.Count; i++ )
			{
				if(items[i]!=null)
				{
					res = newPath.Add( items[i] );
					if(res != 0 &&
						res != 1 )
					{
						return null;
					}
				}
			}
			// The sizes are bound minus deltaBottomLeft after getObjectBound has filled both.
			double[] bound = new double[3];
			newPath.getObjectBound(deltaBottomLeft, bound);
			// Base points are reset to origin, A, B and thickness axes, as in writeData(int, ...).
			newBoard.basePoints[6] = 
				newBoard.basePoints[9] = newBoard.basePoints[0] = 0;
			newBoard.basePoints[4] = 
				newBoard.basePoints[10] = newBoard.basePoints[1] = 0;
			newBoard.basePoints[11] =
				newBoard.basePoints[5] = 
				newBoard.basePoints[8] = newBoard.basePoints[2] = 0;
			newBoard.basePoints[3] = bound[0] - deltaBottomLeft[0];
			newBoard.basePoints[7] = bound[1] - deltaBottomLeft[1];
			newBoard.basePoints[11] += newBoard.Thickness;

			newBoard.aSize = newBoard.basePoints[3];
			newBoard.bSize = newBoard.basePoints[7];

			try
			{
				//now checks for board params
				int n = 1;
				// Corner items sit at positions 1, 3, 5 and 7 of the list.
				if(items[n] == null)
				{
					newBoard.cnLB.ObjState = Corner.stateSimple;
				}else if(newBoard.cnLB.ObjState != Corner.stateSimple)
				{
					newBoard.setCornerParam(items[n], newBoard.cnLB);
				}
				n+=2;
				if(items[n] == null)
				{
					newBoard.cnLT.ObjState = Corner.stateSimple;
				}else if(newBoard.cnLT.ObjState != Corner.stateSimple)
				{
					newBoard.setCornerParam(items[n], newBoard.cnLT);
				}
				n+=2;
				if(items[n] == null)
				{
					newBoard.cnRT.ObjState = Corner.stateSimple;
				}else if(newBoard.cnRT.ObjState != Corner.stateSimple)
				{
					newBoard.setCornerParam(items[n], newBoard.cnRT);
				}
				n+=2;
				if(items[n] == null)
				{
					newBoard.cnRB.ObjState = Corner.stateSimple;
				}else if(newBoard.cnRB.ObjState != Corner.stateSimple)
				{
					newBoard.setCornerParam(items[n],newBoard.cnRB);
					n++;
				}
			}catch( Exception err )
			{
				baseDir.traceErrorMessage( "fo.Smpdoard::buildBoard", err );
				return null;
			}
			// Returned only when the rebuilt board passes valid().
			if( newBoard.valid() )
			{
				return newBoard;
			}
			return null;
		}
		
		/// <summary>
		/// Produces a board without edges, with the outline moved inward by each edge's material
		/// thickness. deltaBottomLeft is reset, then filled by buildBoard, and holes are moved by
		/// it. With no edge thickness an unchanged copy is returned.
		/// </summary>
		public override BoardObject getNoEdgeBoard( double[] deltaBottomLeft )
		{
			SmpBoard newBoard = new SmpBoard( this );
			BoardObject result = newBoard;
			deltaBottomLeft[0] = 0;
			deltaBottomLeft[1] = 0;
			deltaBottomLeft[2] = 0;
			if(!isHaveEdgeMaterialThickness())
			{
				return result;
			}

			if(this.m_fm!=null)
			{
				result.m_fm = new FormMilling(this.m_fm, true, this._thickness);
			}

			newBoard.removeCornerBeforeOffset();
			List<ContBase.ContItem> items = newBoard.getOffsetedItems();
			// Fewer items than edge slots means the offset lost pieces.
			if(items==null ||items.Count < result._edge.Length)
			{
				return null;
			}
			
			//write new result
			result = buildBoard( this, items, deltaBottomLeft );
		
			//build boardhole
			if(result != null )
			{
				BoardHole[] holes = result.getNoEdgeHole();
				if(holes != null)
				{
					foreach( BoardHole  hole in holes )
					{
						hole.m_xPos -= deltaBottomLeft[0];
						hole.m_yPos -= deltaBottomLeft[1];
					}
				}
			}else
			{
				// When rebuilding as a SmpBoard fails, the contour-based FigBoard performs the
				// offset instead.
				FigBoard result1 = ConvertToFigBoard();
				
				result = result1.getNoEdgeBoard( deltaBottomLeft );
				
			}
			// The result carries no edge materials.
			foreach( Edge edge in result._edge )
				edge._material = null;
	
			return result;
		}
		


		/// <summary>
		/// A side that exists uses its own material thickness. A missing side uses the larger
		/// thickness of its two corner slots, where -1 means no slot.
		/// </summary>
		private static double getSideDelta( Edge[] edge, bool sideExist,
			int sideIdx, int sideEdgeIdx1, int sideEdgeIdx2 )
		{
			double delta;
		 	if( sideExist )
			{
				delta = edge[sideIdx]._material != null 
					&& edge[sideIdx]._material.m_thickness > tolerance 
					? edge[sideIdx]._material.m_thickness : 0;
			}else
			{
				double delta1 = sideEdgeIdx1!=-1 && edge[sideEdgeIdx1]._material != null && edge[sideEdgeIdx1]._material.m_thickness > tolerance 
					? edge[sideEdgeIdx1]._material.m_thickness : 0;
				double delta2 = sideEdgeIdx2!=-1 && edge[sideEdgeIdx2]._material != null && edge[sideEdgeIdx2]._material.m_thickness > tolerance 
					? edge[sideEdgeIdx2]._material.m_thickness : 0;
				delta = Math.Max( delta1, delta2 );
			}
		 	return delta;
		}

		/// <summary>
		/// Subtracts edge material thicknesses from SizeA/SizeB, left and right from A, bottom and
		/// top from B. Example: 600 wide with 2 mm material on both side edges gives 596.
		/// </summary>
		public override double[] getBoardBoundWithoutEdge()
		{
			double[] Sizes = new double[] { SizeA, SizeB };
			Edge[] edge = this.BoardEdges;
			bool existLB = Sizes[1] - cnLB.Vsize-cnLT.Vsize > FurnitureObject.tolerance;
			bool existRB = Sizes[1] - cnRB.Vsize-cnRT.Vsize >FurnitureObject.tolerance;
			bool existHigh = Sizes[0] - cnLT.Hsize-cnRT.Hsize >FurnitureObject.tolerance;
			bool existLow = Sizes[0] - cnLB.Hsize-cnRB.Hsize >FurnitureObject.tolerance;
			if( edge != null )
			{
				int lowEdgeIndx = -1, sideLeftEdgeIdx = -1;
				int lowLeftCnIdx = -1, upLeftCnIdx = -1;
				int upEdgeIndx = -1, sideRightEdgeIdx = -1;
				int upRightCnIdx = -1, lowRightCnIdx = -1;
				
				int tmpIdx = 0;
				lowEdgeIndx = tmpIdx++;
				if( cnLB.ObjState != Corner.stateSimple )
				{
					lowLeftCnIdx = tmpIdx++;
				}
				sideLeftEdgeIdx = tmpIdx++;
				if( cnLT.ObjState != Corner.stateSimple )
				{
					upLeftCnIdx = tmpIdx++;
				}
				upEdgeIndx = tmpIdx++;
				if( cnRT.ObjState != Corner.stateSimple )
				{
					upRightCnIdx = tmpIdx++;
				}
				sideRightEdgeIdx = tmpIdx++;
				if( cnRB.ObjState != Corner.stateSimple )
				{
					lowRightCnIdx = tmpIdx;
				}

				Sizes[0] -= getSideDelta( edge, existLB, sideLeftEdgeIdx,lowLeftCnIdx,upLeftCnIdx );
				Sizes[0] -= getSideDelta( edge, existRB, sideRightEdgeIdx, lowRightCnIdx, upRightCnIdx );
				Sizes[1] -= getSideDelta( edge, existLow, lowEdgeIndx, lowLeftCnIdx, lowRightCnIdx );
				Sizes[1] -= getSideDelta( edge, existHigh, upEdgeIndx, upLeftCnIdx, upRightCnIdx );
			}
			return Sizes;
		}

		/// <summary>
		/// Two extra objects beyond the edges hold the face and back planes.
		/// </summary>
		public override int getBoardObjectCount()
		{
			return _edge.Length + 2;
		}
		
		/// <summary>
		/// Left side is slot 1, or 2 when LB takes slot 1.
		/// </summary>
		public override Edge LeftEdge
		{
			get
			{
				return _edge[ cnLB.ObjState != Corner.stateSimple ? 2 : 1 ];
			}
		}
		
		/// <summary>
		/// Right side is slot 3 plus one per non-simple LB, LT and RT corner: all three non-simple
		/// gives slot 6.
		/// </summary>
		public override Edge RightEdge
		{
			get
			{
				int index = 3;
				if( cnLB.ObjState != Corner.stateSimple )
				{
					index++;
				}
				if( cnLT.ObjState != Corner.stateSimple )
				{
					index++;
				}
				if( cnRT.ObjState != Corner.stateSimple )
				{
					index++;
				}
				return _edge[index];
			}
		}
		
		/// <summary>
		/// Top side is slot 2 plus one per non-simple LB and LT corner.
		/// </summary>
		public override Edge TopEdge
		{
			get
			{
				int index = 2;
				if( cnLB.ObjState != Corner.stateSimple )
				{
					index++;
				}
				if( cnLT.ObjState != Corner.stateSimple )
				{
					index++;
				}
				return _edge[index];
			}
		}
		
		public override Edge BottomEdge
		{
			get
			{
				return _edge[0];
			}
		}
		
		/// <summary>
		/// The corner getters return null for a simple corner; otherwise the slot is counted the
		/// same way as the side getters.
		/// </summary>
		public virtual Edge getLeftBottomEdge()
		{
			if(cnLB.ObjState == Corner.stateSimple)
			{
				return null;
			}
			return _edge[1];
		}
		
		public virtual Edge getLeftTopEdge()
		{
			if(cnLT.ObjState == Corner.stateSimple)
			{
				return null;
			}
			if(cnLB.ObjState == Corner.stateSimple)
			{
				return _edge[2];
			}else
			{
				return _edge[3];
			}
		}
		
		public virtual Edge getRightBottomEdge()
		{
			if(cnRB.ObjState == Corner.stateSimple)
			{
				return null;
			}
			int index = 4;
			if( cnLB.ObjState != Corner.stateSimple )
			{
				index++;
			}
			if( cnLT.ObjState != Corner.stateSimple )
			{
				index++;
			}
			if( cnRT.ObjState != Corner.stateSimple )
			{
				index++;
			}
			return _edge[index];
		}
		
		public virtual Edge getRightTopEdge()
		{
			if(cnRT.ObjState == Corner.stateSimple)
			{
				return null;
			}
			
			int index = 3;
			if(cnLB.ObjState != Corner.stateSimple )
			{
				index++;
			}
			if( cnLT.ObjState != Corner.stateSimple )
			{
				index++;
			}
			return _edge[index];
		}

		/// <summary>
		/// A side exists only when more than tolerance remains after both corner sizes along it.
		/// </summary>
		public bool SideExistLeft()
		{
			double tmp1 = bSize - (cnLB.Vsize+cnLT.Vsize);
			bool bRes = tmp1>tolerance; //Side changeLocation along the Y-axis
			return bRes;
		}
		public bool SideExistRight()
		{
			double tmp1 = bSize - (cnRB.Vsize+cnRT.Vsize);
			bool bRes = tmp1>tolerance; //Side changeLocation along the Y-axis
			return bRes;
		}
		public bool SideExistBottom()
		{
			double tmp1 = aSize - (cnLB.Hsize+cnRB.Hsize);
			bool bRes = tmp1>tolerance; 	//Side changeLocation along the X-axis
			return bRes;
		}
		public bool SideExistTop()
		{
			double tmp1 = aSize - (cnLT.Hsize+cnRT.Hsize);
			bool bRes = tmp1>tolerance; 	//Side changeLocation along the X axis
			return bRes;
		}
		
		/// <summary>
		/// Chamfer legs or radius must exceed 1e-3 for the corner to count.
		/// </summary>
		public bool SideExistCorner(Corner cn)
		{
			if(cn.ObjState!=0)
			{
				if(cn.ObjState == Corner.stateChamfer)
				{
					return cn.ChamferH > 1e-3 && cn.ChamferV > 1e-3;
				}else
				{
					return cn.Radius>1e-3;
				}
			}else
				return false;
		}
		
		/// <summary>
		/// Delegates to the base, so boards that differ only in corners or edges share a hash,
		/// while Equals stays stricter.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}

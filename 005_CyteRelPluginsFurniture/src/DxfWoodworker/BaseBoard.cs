/*
 * Gathers everything needed to export one furniture board, simple or figured, as DXF machining
 * data: a working copy of the board, its cylindrical drillings sorted into face, back and edge
 * sets, and the hole groups and contours built from them. The constructor moves the board into its
 * own coordinate system and turns it face up. prepareForExport then rotates a copy into
 * m_boardRot, may strip the face and back lamina, and mirrors it for the chosen base corner. It
 * copies the result into m_writeBoard, replaces ellipses if needed, builds the hole groups and
 * decides which of the face and back views are needed. The contour and hole-group getters, and
 * draw, read this derived state, so prepareForExport (or at least createRotatedParam) must run
 * before them. Equals compares the board and the three drilling sets without regard to their
 * order.
 */
namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
	using System;
	using drarebex.geom.g3D;
	using drarebex.geom;
	
	using bCAD = CyteRel.bCAD4.bCAD;
	using Tform = CyteRel.bCAD4.Tform;
	using MemoryStream = SupportClass.MemoryStream;
	using GraphicsManager = SupportClass.GraphicsManager;
	using PanelDrUtils = paneldrawing.PanelDrUtils;
	using fBoardObject = fo.BoardObject;
	using fBoardHole = fo.BoardHole;
	using FormMilling = fo.FormMilling;
	using StraightSawcut = fo.StraightSawcut;
	using Contour = ContBase.Contour;
	using ContPath = ContBase.ContPath;
	using ContItem = ContBase.ContItem;
	using ContItemApprox = ContBase.ContItemApprox;
	using Edge = fo.Edge;
	using Corner = fo.Corner;
	using FurUtil = fo.FurUtil;
	using BoardUtil = fo.BoardUtil;
	using StepCilinder = fo.StepCilinder;
	using FigBoard = fo.FigBoard;
	using SmpBoard = fo.SmpBoard;
	using FurnitureObject = fo.FurnitureObject;
	
	/// <summary> This class contains all board informations need for export.
	/// </summary>
	public class BaseBoard
	{
		/// <summary> Return parameters of board
		/// </summary>
		public virtual ParamBoard BoardParam
		{
			get
			{
				return m_param;
			}
			
		}
		
		/// <summary>
		/// Export parameters. Every public constructor and getNoEdgeBoard set this; only the
		/// private constructor leaves it null.
		/// </summary>
		private ParamBoard m_param;
		/// <summary>
		/// The constructor first fills these with the world bounding box from bCAD, and
		/// getBoundFromAxes later replaces them with bounds in board coordinates. isBoundIntersect
		/// always tests against whichever box is current.
		/// </summary>
		private double[] _low, _high; //bound points
		
		/// <summary>
		/// Working board in board coordinates with the face plane up. The first constructor
		/// modifies the board object it is given rather than a copy.
		/// </summary>
		private fBoardObject m_board;
		/// <summary>
		/// Drillings split by the angle between their axis and the board normal: face (cosine near
		/// -1), back (near +1) and edge (near 0). An empty set is held as null, not as an empty
		/// array.
		/// </summary>
		private StepCylContainer[] m_boundedCylFace;
		private StepCylContainer[] m_boundedCylBack;
		private StepCylContainer[] m_boundedCylEdge;
		
		/// <summary>
		/// Quantity of identical boards. It starts at 1, addQty raises it, and the private
		/// constructor leaves it at -1 until a caller sets it.
		/// </summary>
		private int m_count;
		
		/// <summary>
		/// Set once toBoardCoordSystem has run, so the board transform is never applied twice.
		/// </summary>
		private bool m_bcs; //Board Coordinate System

		/// <summary> Baord in the rotated coordinate system
		/// m_boardRot is null before first call createParam.
		/// BaseBoard must call createParam before getter calls.
		/// </summary>
		private fBoardObject m_boardRot;
		/// <summary>
		/// Copies of the three drilling sets that follow m_boardRot through rotation, lamina
		/// removal and mirroring. rotateBoard creates them.
		/// </summary>
		private StepCylContainer[] m_cylFaceRot;
		private StepCylContainer[] m_cylBackRot;
		private StepCylContainer[] m_cylEdgeRot;
		
		/// <summary> Board normal export parameters
		/// </summary>
		private bool m_needFace;
		/// <summary>
		/// calcExportView sets this field and m_needFace; nothing else writes them.
		/// </summary>
		private bool m_needBack;
		
		/// <summary>	Board's holes and edges normal params
		/// Board = m_boardRot + Mirrors (normal params)
		/// </summary>
		private fBoardObject m_writeBoard;
		/// <summary>
		/// Plane hole groups built by createPlaneHoles. Each holds null when its source list was
		/// empty or when plane drilling is switched off.
		/// </summary>
		private BoardDxfHoleGroup[] m_face;
		private BoardDxfHoleGroup[] m_back;
		private BoardDxfHoleGroup[] m_through;
		/// <summary>
		/// Rotor sets hold the holes wider than the exporter's maximum drill diameter, moved out of
		/// m_face, m_back and m_through.
		/// </summary>
		private BoardDxfHoleGroup[] m_faceRotor;
		private BoardDxfHoleGroup[] m_backRotor;
		private BoardDxfHoleGroup[] m_throughRotor;
		/// <summary>
		/// Edge holes whose type carries none of the left, right, top or bottom flags end up here.
		/// </summary>
		private BoardDxfHoleGroup[] m_edgeAng;
		private BoardDxfHoleGroup[] m_edgeL;
		private BoardDxfHoleGroup[] m_edgeR;
		private BoardDxfHoleGroup[] m_edgeT;
		private BoardDxfHoleGroup[] m_edgeB;
		
		/// <summary>
		/// The order of the steps matters. The world bound must exist before getBoundedSC filters
		/// the drillings by it, toBoardCoordSystem then transforms the board and filters again, and
		/// the face-up mirror runs last. The ParamBoard is built afterwards so that it sees the
		/// final SizeA and SizeB.
		/// </summary>
		public BaseBoard(fBoardObject board, System.Collections.Generic.List<StepCylContainer> scc):this()
		{
			m_board = board;
			m_count = 1;
			m_bcs = false;
			
			convertBoardHolesToContourMode();
			getWorldBound();
			getBoundedSC(scc);
			toBoardCoordSystem();
			setFacePlaneToUp();

			m_param = new ParamBoard(this, BoardDxfUtils.getValidDoubleValue(board.SizeA, 0d, System.Double.MaxValue, 1), BoardDxfUtils.getValidDoubleValue(board.SizeB, 0d, System.Double.MaxValue, 1), board.TextureAngle);
		}
		
		/// <summary>
		/// Deep-copies the bounds, board and drilling sets. The rotated and export state
		/// (m_boardRot, m_writeBoard, the hole groups) stays null from the private constructor, so
		/// prepareForExport must run again on the copy. With genNewParam the parameters are rebuilt
		/// from the sizes; otherwise they are copied from bb.
		/// </summary>
		public BaseBoard(BaseBoard bb, bool genNewParam):this()
		{
			_low = new double[]{bb._low[0], bb._low[1], bb._low[2]}; 
			_high = new double[]{bb._high[0], bb._high[1], bb._high[2]};
			
			m_board = getBoardCopy(bb.m_board);
			
			m_boundedCylFace = getContCopy(bb.m_boundedCylFace);
			m_boundedCylBack = getContCopy(bb.m_boundedCylBack);
			m_boundedCylEdge = getContCopy(bb.m_boundedCylEdge);
			
			m_count = bb.m_count;
			m_bcs = bb.m_bcs;
			
			if (genNewParam)
			{
				m_param = new ParamBoard(this, BoardDxfUtils.getValidDoubleValue(m_board.SizeA, 0d, System.Double.MaxValue, 1), BoardDxfUtils.getValidDoubleValue(m_board.SizeB, 0d, System.Double.MaxValue, 1), m_board.TextureAngle);
				return ;
			}
			m_param = new ParamBoard(this, bb.m_param); //  parameters are same
			return ;
		}
		
		public BaseBoard(BaseBoard bb):this(bb, false)
		{
		}
		
		/// <summary>
		/// Baseline state used by the other constructors and by getNoEdgeBoard, which fill in the
		/// fields they need.
		/// </summary>
		private BaseBoard()
		{
			m_param = null;
			_low = null;
			_high = null;
			m_board = null;
			m_boundedCylFace = null;
			m_boundedCylBack = null;
			m_boundedCylEdge = null;
			m_count = - 1;
			m_bcs = false;
			m_boardRot = null;
			m_cylFaceRot = null;
			m_cylBackRot = null;
			m_cylEdgeRot = null;
		}
		
		/// <summary>
		/// Puts every hole in contour form, so that later steps such as transformBoardHole and
		/// setApproxContour can work through getHoleContour for all holes. A null hole array is
		/// skipped.
		/// </summary>
		private void  convertBoardHolesToContourMode()
		{
			if (m_board._holes == null)
				return ;
			for (int i = 0; i < m_board._holes.Length; i++)
			{
				if (! m_board._holes[i].ContourMode)
					m_board._holes[i].convertToContourHole();
			}
		}
		
		/// <summary>
		/// Builds a new path in which each item is replaced by its approximation items, which carry
		/// the original item's AttachedObject. When Add rejects the first approximation item with a
		/// code other than 0 or 1, the whole item list is added again from last to first. A null
		/// approximation, or any rejection in either loop, makes the method return null, and
		/// callers then keep the original path.
		/// </summary>
		private ContPath getApproxContPath(ContPath path)
		{
			ContPath appPath = new ContPath();
			appPath.ObjType = path.ObjType;
			// One approximator is reused for every item through setItemForApprox.
			ContItemApprox itemApprox = new ContItemApprox((ContItem) null);

			for (int i = 0; i < path.Count; i++)
			{
				ContItem item = path[i].m_item;
				itemApprox.setItemForApprox(item);
				ContItem[] items = itemApprox.getApproxItems();
				if (items == null)
					return null;
				// Carrying AttachedObject over lets setContourToFigBoard rebuild the edge list
				// from the new path items.
				items[0].AttachedObject = item.AttachedObject;
				int ret = appPath.Add(items[0]);
				if (ret == 0 || ret == 1)
				{
					for (int j = 1; j < items.Length; j++)
					{
						items[j].AttachedObject = item.AttachedObject;
						ret = appPath.Add(items[j]);
						if (!(ret == 0 || ret == 1))
							return null;
					}
				}
				else
				{
					for (int j = items.Length - 1; j > - 1; j--)
					{
						items[j].AttachedObject = item.AttachedObject;
						ret = appPath.Add(items[j]);
						if (!(ret == 0 || ret == 1))
							return null;
					}
				}
			}
			return appPath;
		}
		
		/// <summary>	If board contour contains Ellipse items,
		/// replace it with items of Arcs
		/// </summary>
		private void  setApproxContour(fBoardObject board)
		{
			if (board._holes != null)
			{
				for (int i = 0; i < board._holes.Length; i++)
				{
					Contour cont = board._holes[i].getHoleContour();
					ContPath path = cont.MainContour;
					ContPath appPath = getApproxContPath(path);
					if (appPath != null)
					{
						cont.MainContour = appPath;
						board._holes[i].setHoleContour(board._holes[i].getHolePathPlace(), cont);
					}
				}
			}

			
			for (FormMilling fm = board.formMilling; fm != null; fm = fm.Next)
			{
				Contour cont = fm.getFormMillingPathContour();
				ContPath path = cont.MainContour;
				ContPath appPath = getApproxContPath(path);
				if (appPath != null)
				{
					cont.MainContour = appPath;
					fm.setPath(fm.getFormMillingPathPlace(), cont);
				}
			}
			
			// The figured contour gets its base point at its new lower bound. The 12 basePoints
			// values are saved and restored around setContourToFigBoard, so the board's placement
			// stays as it was.
			if (board is FigBoard)
			{
				FigBoard figBoard = (FigBoard) board;
				Contour cont = figBoard.getContour();
				ContPath path = cont.MainContour;
				ContPath appPath = getApproxContPath(path);
				if (appPath == null)
					return ;
				cont.MainContour = appPath;
				double[] lo = new double[3], hi = new double[3];
				cont.getContourBound(lo, hi);
				cont.setBasePoint(lo);
				double[] basePointsOld = new double[12];
				Vectmatr.vectCopy(basePointsOld, figBoard.basePoints, 0, 0, basePointsOld.Length);
				setContourToFigBoard(figBoard, cont);
				Vectmatr.vectCopy(figBoard.basePoints, basePointsOld, 0, 0, basePointsOld.Length);
			}
		}
		
		/// <summary>
		/// Deep copy, one StepCylContainer copy per element; null stays null.
		/// </summary>
		private StepCylContainer[] getContCopy(StepCylContainer[] src)
		{
			if (src == null)
				return null;
			StepCylContainer[] dst = new StepCylContainer[src.Length];
			for (int i = 0; i < dst.Length; i++)
				dst[i] = new StepCylContainer(src[i]);
			return dst;
		}
		
		/// <summary>
		/// World bounding box of the CAD object looked up by ObjID.
		/// </summary>
		private void  getWorldBound()
		{
			_low = new double[3];
			_high = new double[3];
			bCAD.getObjectBound(m_board.ObjID, _low, _high, false);
		}
		
		/// <summary>
		/// The boxes intersect only when their intervals overlap on all three axes; Z is tested
		/// first. For example, a board with Z from 0 to 18 and a drilling with Z from 10 to 30 pass
		/// that test.
		/// </summary>
		private bool isBoundIntersect(double[] low, double[] high)
		{
			//  Z
			if (!BoardDxfUtils.isIntersectingSections(low[2], high[2], this._low[2], this._high[2]))
				return false;
			//  X
			if (!BoardDxfUtils.isIntersectingSections(low[0], high[0], this._low[0], this._high[0]))
				return false;
			//  Y
			if (!BoardDxfUtils.isIntersectingSections(low[1], high[1], this._low[1], this._high[1]))
				return false;
			return true;
		}
		
		/// <summary>
		/// Keeps only the drillings whose box meets the board's world box, then sorts them by the
		/// cosine between the board normal and their direction, with a tolerance of 0.001. For
		/// example, a direction parallel to the normal gives cosine 1 and lands in backs. Any other
		/// angle drops the drilling, and empty lists become null.
		/// </summary>
		private void  getBoundedSC(System.Collections.Generic.List<StepCylContainer> cont)
		{
			m_boundedCylFace = null;
			m_boundedCylBack = null;
			m_boundedCylEdge = null;
			if (cont == null)
				return ;
			
			// The normal is computed from basePoints at offsets 0 and 9.
			double[] normVect = BoardDxfUtils.getNormVector(m_board.basePoints, 0, 9);
			
			System.Collections.Generic.List<StepCylContainer> faces = new System.Collections.Generic.List<StepCylContainer>();
			System.Collections.Generic.List<StepCylContainer> backs = new System.Collections.Generic.List<StepCylContainer>();
			System.Collections.Generic.List<StepCylContainer> edges = new System.Collections.Generic.List<StepCylContainer>();
			double cosin;
			for (int i = 0; i < cont.Count; i++)
			{
				if (isBoundIntersect(cont[i].Low, cont[i].High))
				{
					cosin = PanelDrUtils.getCos(normVect, cont[i].DirVec);
					if (System.Math.Abs(cosin) < 0.001)
						edges.Add(cont[i]);
					else if (System.Math.Abs(cosin - 1) < 0.001)
						backs.Add(cont[i]);
					else if (System.Math.Abs(cosin + 1) < 0.001)
						faces.Add(cont[i]);
				}
			}
			m_boundedCylFace = (faces.Count == 0)?null:(faces.ToArray());
			m_boundedCylBack = (backs.Count == 0)?null:(backs.ToArray());
			m_boundedCylEdge = (edges.Count == 0)?null:(edges.ToArray());
		}
		
		/// <summary>
		/// _low becomes the first base point. _high takes x from basePoints[3], y from
		/// basePoints[7] and z from basePoints[11].
		/// </summary>
		private void  getBoundFromAxes()
		{
			FurUtil.copy_vect(_low, m_board.basePoints, 0, 0);
			_high[0] = m_board.basePoints[3];
			_high[1] = m_board.basePoints[7];
			_high[2] = m_board.basePoints[11];
		}
		
		/// <summary>
		/// Transforms copies of the drillings, so the input array is left untouched, and keeps
		/// those whose transformed box meets the current _low/_high. Returns null when none remain.
		/// </summary>
		private StepCylContainer[] getSCContInBCS(StepCylContainer[] cont, Tform tf)
		{
			if (cont == null)
				return null;
			System.Collections.Generic.List<StepCylContainer> scc = new System.Collections.Generic.List<StepCylContainer>();
			for (int i = 0; i < cont.Length; i++)
			{
				StepCylContainer cc = new StepCylContainer(cont[i]);
				cc.transform(tf);
				if (isBoundIntersect(cc.Low, cc.High))
					scc.Add(cc);
			}
			if (scc.Count != 0)
				return scc.ToArray();
			return null;
		}
		
		/// <summary>
		/// For plane sets only the drilling's base point is tested against the outer and inner
		/// contour shapes. For edge sets the direction, taken from offset 3 of the cylinder's
		/// basePoints, is passed as well. Returns null when nothing passes.
		/// </summary>
		private StepCylContainer[] getInsideContainer(double[] extCont, double[][] intCont, StepCylContainer[] cont, bool plane)
		{
			if (cont == null)
				return null;
			double[] bp, dv;
			bp = new double[3];
			dv = new double[3];
			
			System.Collections.Generic.List<StepCylContainer> ret = new System.Collections.Generic.List<StepCylContainer>();
			
			if (plane)
			{
				for (int i = 0; i < cont.Length; i++)
				{
					FurUtil.copy_vect(bp, cont[i].getStepCilinder().basePoints, 0, 0);
					if (BoardDxfUtils.isInside_PlaneDir(extCont, intCont, bp))
						ret.Add(cont[i]);
				}
			}
			else
			{
				for (int i = 0; i < cont.Length; i++)
				{
					FurUtil.copy_vect(bp, cont[i].getStepCilinder().basePoints, 0, 0);
					FurUtil.copy_vect(dv, cont[i].getStepCilinder().basePoints, 0, 3);
					if (BoardDxfUtils.isInside_EdgeDir(extCont, intCont, bp, dv))
						ret.Add(cont[i]);
				}
			}
			
			if (ret.Count == 0)
				return null;
			return ret.ToArray();
		}
		
		/// <summary>
		/// getBoundFromAxes must follow the basePoints transform, because getSCContInBCS filters
		/// against _low/_high. The sets are then narrowed by the board contour, with holes given as
		/// inner shapes.
		/// </summary>
		private void  toBoardCoordSystem()
		{
			if (m_bcs)
				return ;
			
			Tform toBCS = m_board.getTform();
			FurUtil.tformVector(toBCS, m_board.basePoints, true);
			getBoundFromAxes();
			
			Contour cont = m_board.getBoardContour();
			double[] ext = cont.getMainContourShape();
			double[][] intr = cont.getHoleContoursShape();

			m_boundedCylFace = getInsideContainer(ext, intr, getSCContInBCS(m_boundedCylFace, toBCS), true);
			m_boundedCylBack = getInsideContainer(ext, intr, getSCContInBCS(m_boundedCylBack, toBCS), true);
			m_boundedCylEdge = getInsideContainer(ext, intr, getSCContInBCS(m_boundedCylEdge, toBCS), false);
			
			m_bcs = true;
		}
		
		/// <summary>
		/// Does nothing when botNorm is already set. Otherwise it mirrors the board's features
		/// across the middle of SizeA and flips botNorm. The drillings get that mirror combined
		/// with one across half the thickness, and the face and back sets are then swapped, because
		/// the Z mirror moves each set to the other side.
		/// </summary>
		private void  setFacePlaneToUp()
		{
			if (m_board.botNorm)
				return ;
			if (m_board is SmpBoard)
				mirrorXSmpBoard((SmpBoard) m_board);
			else
				mirrorXFigBoard((FigBoard) m_board);
			m_board.botNorm = ! m_board.botNorm;
			Tform mXTF = getMirrorXTF(m_board);
			Tform mZTF = getMirrorZTF(m_board);
			Tform tf = new Tform();
			// The direct matrices are multiplied as mX·mZ and the inverses in the opposite order,
			// so that inv stays the inverse of dir.
			Tform.matrMatrix(tf.dir, mXTF.dir, mZTF.dir);
			Tform.matrMatrix(tf.inv, mZTF.inv, mXTF.inv);
			
			m_boundedCylFace = transformCont(m_boundedCylFace, tf);
			m_boundedCylBack = transformCont(m_boundedCylBack, tf);
			m_boundedCylEdge = transformCont(m_boundedCylEdge, tf);
			
			StepCylContainer[] cc = m_boundedCylFace;
			m_boundedCylFace = m_boundedCylBack;
			m_boundedCylBack = cc;
		}
		
		/// <summary>
		/// Scans the indices already recorded in ms. When val is not found, the position is moved
		/// to the end so that the next WriteInt appends.
		/// </summary>
		private bool isValueIn(int val, MemoryStream ms)
		{
			int[] ints = FurUtil.getInts(ms);
			if (ints != null)
				for (int i = 0; i < ints.Length; i++)
					if (val == ints[i])
						return true;
			//          set pozition to the end
			ms.Position = ms.Length;
			return false;
		}
		
		/// <summary>
		/// Both null counts as equal, and one null or a different length as unequal. Each cylinder
		/// of f must find a cylinder of s with equal basePoints and equal settings. Matched indices
		/// of s go into ms and isValueIn skips them, so no cylinder of s serves two of f. Order
		/// does not matter.
		/// </summary>
		private bool compareSCC(StepCylContainer[] f, StepCylContainer[] s)
		{
			if ((f == null && s == null))
				return true;
			if (f != null && s != null)
			{
				if (f.Length != s.Length)
					return false;
				int i, j;
				bool flag;
				MemoryStream ms = new MemoryStream();
				StepCilinder fcyl, scyl;
				double[] fbp, sbp;
				
				for (i = 0; i < f.Length; i++)
				{
					flag = false;
					fcyl = f[i].getStepCilinder();
					fbp = fcyl.basePoints;
					for (j = 0; j < s.Length; j++)
					{
						if (!isValueIn(j, ms))
						{
							scyl = s[j].getStepCilinder();
							sbp = scyl.basePoints;
							if (BoardDxfUtils.arraysEquals(fbp, sbp) && fcyl.equals(scyl))
							{
								flag = true;
								ms.WriteInt(j);
								break;
							}
						}
					}
					if (!flag)
						return false;
				}
				
				return true;
			}
			return false;
		}
		
		/// <summary> Return angle to rotate board.
		/// </summary>
		protected internal virtual double getRotateAngle()
		{
			double origAngle = m_board.TextureAngle;
			double addAngle = RotateAngleIndex.getAngleValueByIdx(m_param.AngleIndex);
			double pi2 = (2 * System.Math.PI);
			if ((!System.Double.IsNaN(origAngle)) && m_param.RelativeTexture)
			{
				if (origAngle <= System.Math.PI)
					addAngle += (System.Math.PI - origAngle);
				else
					addAngle += pi2 - origAngle;
			}
			while (addAngle > pi2)
				addAngle -= pi2;
			while (addAngle < 0)
				addAngle += pi2;
			if (System.Math.Abs(addAngle - pi2) < 1)
				addAngle -= pi2;
			return addAngle;
		}
		
		/// <summary>
		/// The milling contour is stored relative to its position. It is shifted by
		/// PositionHorz/PositionVert into board coordinates, transformed, stored back, and the
		/// position is reset to the lower X/Y bound of the transformed contour.
		/// </summary>
		private void  transformFormMilling(FormMilling fm, Tform tf)
		{
			Contour cont = fm.getFormMillingPathContour();
			ContPath path = cont.MainContour;
			
			double[] shift = new double[3];
			shift[0] = fm.PositionHorz;
			shift[1] = fm.PositionVert;
			path.shift(shift);
			cont.transform(tf);
			
			double[] lo = new double[3], hi = new double[3];
			cont.getContourBound(lo, hi);
			fm.setPath(fm.getFormMillingPathPlace(), cont);
			fm.setPosition(lo[0], lo[1]);
		}
		
		/// <summary>
		/// Used for quarter turns. Besides moving the cut, it transforms the size vector (sizeA,
		/// sizeB, 0) and subtracts its negative components from the base point, which moves the cut
		/// back into the positive quadrant of the turned board.
		/// </summary>
		private void  transformStraightSawcutQuarter(StraightSawcut ss, Tform tf, double sizeA, double sizeB)
		{
			double[] dima = {sizeA, sizeB, 0};
			double[] vect = ss.getDirrection();
			double[] bp = ss.getBasePoint();
			// The end point is taken before bp is transformed, so both points go through tf and
			// the new direction is their difference. This also holds for mirrors.
			double[] ep = Vectmatr.Vsum(bp, vect);
			
			tf.tformVector(bp, bp, false);
			tf.tformVector(ep, ep, false); //  need execute after transform to bp,
			tf.tformVector(dima, dima, false); //  because bp change
			
			Vectmatr.Vsub(vect, ep, bp);
			// For example, a quarter turn that takes (600, 400, 0) to (-400, 600, 0) adds 400 to
			// bp's X; components that are not negative leave bp unchanged.
			bp[0] -= System.Math.Min(0, dima[0]);
			bp[1] -= System.Math.Min(0, dima[1]);
			ss.setPlaceParam(bp, vect);
		}
		
		/// <summary>
		/// General form for any Tform, with no quadrant correction. Rotations that are not quarter
		/// turns, mirrors and the shift in rotateFigBoard all use it.
		/// </summary>
		private void  transformStraightSawcut(StraightSawcut ss, Tform tf)
		{
			double[] vect = ss.getDirrection();
			double[] bp = ss.getBasePoint();
			double[] ep = Vectmatr.Vsum(bp, vect);
			
			tf.tformVector(bp, bp, false);
			tf.tformVector(ep, ep, false); //  need execute after transform to bp,
			
			Vectmatr.Vsub(vect, ep, bp);
			ss.setPlaceParam(bp, vect);
		}
		
		/// <summary>
		/// Same scheme as transformFormMilling, using the hole's m_xPos/m_yPos as the shift and
		/// resetting them to the transformed lower bound.
		/// </summary>
		private void  transformBoardHole(fBoardHole h, Tform tf)
		{
			Contour cont = h.getHoleContour();
			ContPath path = cont.MainContour;
			double[] shift = new double[3];
			shift[0] = h.m_xPos;
			shift[1] = h.m_yPos;
			path.shift(shift);
			cont.transform(tf);
			
			double[] lo = new double[3], hi = new double[3];
			cont.getContourBound(lo, hi);
			h.setHoleContour(h.getHolePathPlace(), cont);
			h.m_xPos = lo[0];
			h.m_yPos = lo[1];
		}
		
		/// <summary>	Rotate stright sawcut.
		/// board - basic board,
		/// ang - rotation angle
		/// </summary>
		private bool rotateStraightSawcut(fBoardObject board, double ang)
		{
			double val1 = (ang * 2 / System.Math.PI);
			int val2 = (int) (val1 + 0.5);
			StraightSawcut sawcut = board.straightSawcut;
			StraightSawcut sawcut1 = board.straightSawcut1;
			
			double[] axis = new double[3];
			Tform tf = new Tform();
			tf.rotate(axis, 0, 0, ang);
			
			if (System.Math.Abs(val1 - val2) < FurnitureObject.tolerance)
			{
				double sizeA = board.SizeA, sizeB = board.SizeB;
				while (sawcut != null)
				{
					transformStraightSawcutQuarter(sawcut, tf, sizeA, sizeB);
					sawcut = sawcut.Next;
				}
				while (sawcut1 != null)
				{
					transformStraightSawcutQuarter(sawcut1, tf, sizeA, sizeB);
					sawcut1 = sawcut1.Next;
				}
				return false;
			}
			while (sawcut != null)
			{
				transformStraightSawcut(sawcut, tf);
				sawcut = sawcut.Next;
			}
			while (sawcut1 != null)
			{
				transformStraightSawcut(sawcut1, tf);
				sawcut1 = sawcut1.Next;
			}
			return true;
		}
		
		/// <summary>
		/// In the quarter case each milling is transformed and its position is then set by the
		/// formula for its quarter. For example, with val2 = 1, a 600 by 400 board and a 100 by 50
		/// milling at (20, 30), the new position is (400-50-30, 20) = (320, 20). val2 = 0 keeps the
		/// transformed position. Returns false for quarters and true otherwise, as
		/// rotateStraightSawcut does.
		/// </summary>
		private bool rotateFormMilling(fBoardObject board, double ang)
		{
			FormMilling fm = board.formMilling;
			double val1 = (ang * 2 / System.Math.PI);
			int val2 = (int) (val1 + 0.5);
			double deltBoardA = board.SizeA;
			double deltBoardB = board.SizeB;
			
			//  Transform matrix
			double[] axis = new double[3];
			Tform tf = new Tform();
			tf.rotate(axis, 0, 0, ang);
			if (System.Math.Abs(val1 - val2) < FurnitureObject.tolerance)
			{
				double fmSizeA, fmSizeB, fmPosH, fmPosV;
				while (fm != null)
				{
					fmSizeA = fm.SizeA;
					fmSizeB = fm.SizeB;
					fmPosH = fm.PositionHorz;
					fmPosV = fm.PositionVert;
					transformFormMilling(fm, tf);
					if (val2 == 1)
						fm.setPosition(deltBoardB - fmSizeB - fmPosV, fmPosH);
					else if (val2 == 2)
						fm.setPosition(deltBoardA - fmSizeA - fmPosH, deltBoardB - fmSizeB - fmPosV);
					else if (val2 == 3)
						fm.setPosition(fmPosV, deltBoardA - fmSizeA - fmPosH);
					fm = fm.Next;
				}
				return false;
			}
			while (fm != null)
			{
				transformFormMilling(fm, tf);
				fm = fm.Next;
			}
			return true;
		}
		
		/// <summary>
		/// Same scheme as rotateFormMilling, but for holes; returns false at once when there are
		/// none. For example, with val2 = 2, a 600 by 400 board and a 10 by 10 hole at (50, 40),
		/// the new position is (540, 350).
		/// </summary>
		private bool rotateBoardHoles(fBoardObject board, double ang)
		{
			if (board._holes == null)
				return false;
			double val1 = (ang * 2 / System.Math.PI);
			int val2 = (int) (val1 + 0.5);

			double deltBoardA = board.SizeA, deltBoardB = board.SizeB;
			
			//  Transform matrix
			double[] axis = new double[3];
			Tform tf = new Tform();
			tf.rotate(axis, 0, 0, ang);
			if (System.Math.Abs(val1 - val2) < FurnitureObject.tolerance)
			{
				fBoardHole hole;
				double fhSizeA, fhSizeB, fhPosH, fhPosV;
				for (int i = 0; i < board._holes.Length; i++)
				{
					hole = board._holes[i];
					fhSizeA = hole.m_xSize;
					fhSizeB = hole.m_ySize;
					fhPosH = hole.m_xPos;
					fhPosV = hole.m_yPos;
					transformBoardHole(hole, tf);
					if (val2 == 1)
					{
						hole.m_xPos = deltBoardB - fhSizeB - fhPosV;
						hole.m_yPos = fhPosH;
					}
					else if (val2 == 2)
					{
						hole.m_xPos = deltBoardA - fhSizeA - fhPosH;
						hole.m_yPos = deltBoardB - fhSizeB - fhPosV;
					}
					else if (val2 == 3)
					{
						hole.m_xPos = fhPosV;
						hole.m_yPos = deltBoardA - fhSizeA - fhPosH;
					}
				}
				return false;
			}
			for (int i = 0; i < board._holes.Length; i++)
				transformBoardHole(board._holes[i], tf);
			return true;
		}
		
		/// <summary>
		/// ObjState 0 counts as simple. A simple corner has one slot in the edge array, and any
		/// other state adds a second slot straight after it.
		/// </summary>
		private bool isSimpleCorner(Corner cn)
		{
			return cn.ObjState == 0;
		}
		
		/// <summary>
		/// The edge array runs LB, LT, RT, RB, each followed by an inner slot when that corner is
		/// not simple. The index of every slot is worked out first, and a permutation for turn
		/// count rotT then moves each edge one or more corner positions along. For example, with
		/// four simple corners and rotT = 1, [e0, e1, e2, e3] becomes [e1, e2, e3, e0]. rotT 0
		/// leaves the edges as they are.
		/// </summary>
		private void  rotateSmpBoardEdge(SmpBoard board, int rotT)
		{
			if (rotT == 0)
				return ;
			Edge[] old = board.BoardEdges;
			Edge[] neo = new Edge[old.Length];
			int ind = 0;
			int lb_si = - 1, lt_si = - 1, rt_si = - 1, rb_si = - 1;
			int lb_in = - 1, lt_in = - 1, rt_in = - 1, rb_in = - 1;
			
			lb_si = ind++;
			if (!isSimpleCorner(board.cnLB))
				lb_in = ind++;
			lt_si = ind++;
			if (!isSimpleCorner(board.cnLT))
				lt_in = ind++;
			rt_si = ind++;
			if (!isSimpleCorner(board.cnRT))
				rt_in = ind++;
			rb_si = ind++;
			if (!isSimpleCorner(board.cnRB))
				rb_in = ind;
			
			int k1 = - 1, k2 = - 1, k3 = - 1, k4 = - 1; //  index of simpe corner
			int k5 = - 1, k6 = - 1, k7 = - 1, k8 = - 1; //  index of internal corner
			switch (rotT)
			{
				
				case 1: 
					k1 = rt_si;
					k2 = lt_si;
					k3 = lb_si;
					k4 = rb_si;
					k5 = rt_in;
					k6 = lt_in;
					k7 = lb_in;
					k8 = rb_in;
					break;
				
				case 2: 
					k1 = rb_si;
					k2 = rt_si;
					k3 = lt_si;
					k4 = lb_si;
					k5 = rb_in;
					k6 = rt_in;
					k7 = lt_in;
					k8 = lb_in;
					break;
				
				case 3: 
					k1 = lb_si;
					k2 = rb_si;
					k3 = rt_si;
					k4 = lt_si;
					k5 = lb_in;
					k6 = rb_in;
					k7 = rt_in;
					k8 = lt_in;
					break;
			}
			
			// The new array is written as k2, k6, k1, k5, k4, k8, k3, k7, and inner slots are
			// skipped where the index stayed -1, so its length matches the old array.
			ind = 0;
			neo[ind++] = old[k2];
			if (k6 != - 1)
				neo[ind++] = old[k6];
			neo[ind++] = old[k1];
			if (k5 != - 1)
				neo[ind++] = old[k5];
			neo[ind++] = old[k4];
			if (k8 != - 1)
				neo[ind++] = old[k8];
			neo[ind++] = old[k3];
			if (k7 != - 1)
				neo[ind++] = old[k7];
			board.setEdges(neo);
		
		}
		
		/// <summary>
		/// A quarter turn swaps the board's horizontal and vertical axes. State 2 therefore swaps
		/// the chamfer sizes and state 4 the inner sizes; other states keep theirs.
		/// </summary>
		private void  changeHV(Corner cn)
		{
			if (cn.ObjState == 2)
			{
				double temp = cn.ChamferH;
				cn.ChamferH = cn.ChamferV;
				cn.ChamferV = temp;
			}
			if (cn.ObjState == 4)
			{
				double temp = cn.InnerH;
				cn.InnerH = cn.InnerV;
				cn.InnerV = temp;
			}
		}
		
		/// <summary>
		/// Holes, millings and sawcuts are turned first, then the edge array and the corner
		/// objects. Odd quarters also swap the H/V values and SizeA/SizeB. The returned com is the
		/// lower corner of the turned rectangle, which getShiftRotTform uses for the drillings. For
		/// example, val2 = 1 on a 600 by 400 board gives com = (-400, 0, 0) and sizes 400 by 600; a
		/// turn that is not a quarter gives zeros.
		/// </summary>
		private double[] rotateSmpBoard(SmpBoard board, double ang)
		{
			double val1 = (ang * 2 / System.Math.PI);
			int val2 = (int) (val1 + 0.5);
			
			rotateBoardHoles(board, ang);
			
			rotateFormMilling(board, ang);
			
			rotateStraightSawcut(board, ang);
			
			rotateSmpBoardEdge(board, val2);
			
			double[] com;
			double deltBoardA, deltBoardB;
			Corner lbc, ltc, rtc, rbc;
			double[] tmp = new double[3];
			
			com = tmp;
			deltBoardA = board.SizeA;
			deltBoardB = board.SizeB;
			
			lbc = board.cnLB;
			ltc = board.cnLT;
			rbc = board.cnRB;
			rtc = board.cnRT;
			
			if (val2 == 1)
			{
				changeHV(ltc);
				changeHV(rtc);
				changeHV(lbc);
				changeHV(rbc);
				board.cnLB = ltc;
				board.cnLT = rtc;
				board.cnRB = lbc;
				board.cnRT = rbc;
				com[0] = - deltBoardB;
				board.setSizeA(deltBoardB);
				board.setSizeB(deltBoardA);
			}
			else if (val2 == 2)
			{
				board.cnLB = rtc;
				board.cnLT = rbc;
				board.cnRB = ltc;
				board.cnRT = lbc;
				com[0] = - deltBoardA;
				com[1] = - deltBoardB;
			}
			else if (val2 == 3)
			{
				changeHV(ltc);
				changeHV(rtc);
				changeHV(lbc);
				changeHV(rbc);
				board.cnLB = rbc;
				board.cnLT = lbc;
				board.cnRB = rtc;
				board.cnRT = ltc;
				com[0] = 0;
				com[1] = - deltBoardA;
				board.setSizeA(deltBoardB);
				board.setSizeB(deltBoardA);
			}
			return com;
		}
		
		/// <summary>
		/// Turns the features, then the contour, and sets the contour's base point to its new lower
		/// bound lo. Features that took the general path, where the rotate call returned true, are
		/// then shifted by -lo to follow the contour. lo is returned so that the drillings get the
		/// same shift.
		/// </summary>
		private double[] rotateFigBoard(FigBoard board, double ang)
		{
			bool res;
			double[] com;
			Tform tf;
			Contour contour;
			
			res = rotateBoardHoles(board, ang);
			
			bool res2 = rotateFormMilling(board, ang);
			
			bool res3 = rotateStraightSawcut(board, ang);
			
			double[] temp = new double[3];
			com = temp;
			tf = new Tform();
			// com is still all zeros here, so the rotation is built around the origin.
			tf.rotate(com, 0, 0, ang);
			contour = board.getContour();
			contour.transform(tf);
			
			double[] lo = new double[3], hi = new double[3];
			contour.getContourBound(lo, hi);
			contour.setBasePoint(lo);
			board.setContour(contour);
			
			// tf is reused as a pure shift by -lo.
			tf.identity();
			tf.shift(- lo[0], - lo[1], - lo[2]);
			if ((res && board._holes != null))
				for (int i = 0; i < board._holes.Length; i++)
					transformBoardHole(board._holes[i], tf);
			if (res2)
			{
				for (FormMilling fm = board.formMilling; fm != null; fm = fm.Next)
					transformFormMilling(fm, tf);
			}
			if (res3)
			{
				for (StraightSawcut ss = board.straightSawcut; ss != null; ss = ss.Next)
					transformStraightSawcut(ss, tf);
				for (StraightSawcut ss1 = board.straightSawcut1; ss1 != null; ss1 = ss1.Next)
					transformStraightSawcut(ss1, tf);
			}
			return lo;
		}
		
		/// <summary>
		/// Uses the copy constructor of the concrete type; any other board type throws.
		/// </summary>
		private fBoardObject getBoardCopy(fBoardObject board)
		{
			fBoardObject retVal = null;
			if (board is SmpBoard)
				retVal = new SmpBoard((SmpBoard) board);
			else if (board is FigBoard)
				retVal = new FigBoard((FigBoard) board);
			else
				throw new System.ApplicationException("Board must be SmpBoard or FigBoard object");
			return retVal;
		}
		
		/// <summary>
		/// tf is inverted in place, the copies are transformed with the inverted form, and tf is
		/// inverted back before returning. The caller's Tform is left as it was and the input array
		/// is not changed.
		/// </summary>
		private StepCylContainer[] transformCont(StepCylContainer[] cont, Tform tf)
		{
			if (cont == null)
				return null;
			drarebex.geom.g3D.TformExt.TformInvers(tf);
			StepCylContainer[] ret = new StepCylContainer[cont.Length];
			for (int i = 0; i < ret.Length; i++)
			{
				ret[i] = new StepCylContainer(cont[i]);
				ret[i].transform(tf);
			}
			drarebex.geom.g3D.TformExt.TformInvers(tf);
			return ret;
		}
		
		/// <summary>
		/// Combines the shift by -bp with the rotation by ang. The inverse matrices are multiplied
		/// in the opposite order, so that inv stays the inverse of dir.
		/// </summary>
		private Tform getShiftRotTform(double[] bp, double ang)
		{
			Tform ret = new Tform();
			Tform rot = new Tform();
			double[] axis;
			double[] temp = new double[3];
			axis = temp;
			rot.rotate(axis, 0, 0, ang);
			ret.shift(- bp[0], - bp[1], - bp[2]);
			Tform.matrMatrix(ret.dir, rot.dir, ret.dir);
			Tform.matrMatrix(ret.inv, ret.inv, rot.inv);
			return ret;
		}
		
		/// <summary>
		/// Rotates a fresh copy, so m_board keeps its face-up orientation for later calls. The
		/// drillings then get the same rotation and corner shift as the board. Each call discards
		/// any earlier mirroring of m_boardRot.
		/// </summary>
		private void  rotateBoard(double ang)
		{
			double[] bp = null;
			m_boardRot = getBoardCopy(m_board);
			if (m_board is SmpBoard)
				bp = rotateSmpBoard((SmpBoard) m_boardRot, ang);
			else if (m_board is FigBoard)
				bp = rotateFigBoard((FigBoard) m_boardRot, ang);
			Tform tf = getShiftRotTform(bp, ang);
			
			m_cylFaceRot = transformCont(m_boundedCylFace, tf);
			m_cylBackRot = transformCont(m_boundedCylBack, tf);
			m_cylEdgeRot = transformCont(m_boundedCylEdge, tf);
		}
		
		/// <summary>
		/// Mirror plane x = SizeA/2, parallel to the YZ plane. For example, SizeA 600 maps x = 100
		/// to x = 500.
		/// </summary>
		private Tform getMirrorXTF(fBoardObject board)
		{
			Tform tf = new Tform();
			double deltBoardA = board.SizeA / 2;
			double[] p1;
			{
				double[] ATemp_ = {deltBoardA, 0, 0};
				p1 = ATemp_;
			}
			double[] p2;
			{
				double[] ATemp_2 = {deltBoardA, 1, 0};
				p2 = ATemp_2;
			}
			double[] p3;
			{
				double[] ATemp_3 = {deltBoardA, 1, 1};
				p3 = ATemp_3;
			}
			tf.mirror(p1, p2, p3);
			return tf;
		}
		
		/// <summary>
		/// Mirror plane y = SizeB/2, parallel to the XZ plane.
		/// </summary>
		private Tform getMirrorYTF(fBoardObject board)
		{
			Tform tf = new Tform();
			double deltBoardB = board.SizeB / 2;
			double[] p1;
			{
				double[] ATemp_ = {0, deltBoardB, 0};
				p1 = ATemp_;
			}
			double[] p2;
			{
				double[] ATemp_2 = {1, deltBoardB, 0};
				p2 = ATemp_2;
			}
			double[] p3;
			{
				double[] ATemp_3 = {1, deltBoardB, 1};
				p3 = ATemp_3;
			}
			tf.mirror(p1, p2, p3);
			return tf;
		}
		
		/// <summary>
		/// Mirror plane z = Thickness/2. For example, a thickness of 18 maps z = 0 to z = 18, which
		/// swaps the two board faces.
		/// </summary>
		private Tform getMirrorZTF(fBoardObject board)
		{
			Tform tf = new Tform();

			double deltThick = board.Thickness / 2;
			double[] p1;
			{
				double[] ATemp_ = {0, 0, deltThick};
				p1 = ATemp_;
			}
			double[] p2;
			{
				double[] ATemp_2 = {1, 0, deltThick};
				p2 = ATemp_2;
			}
			double[] p3;
			{
				double[] ATemp_3 = {1, 1, deltThick};
				p3 = ATemp_3;
			}
			tf.mirror(p1, p2, p3);
			return tf;
		}
		
		private void  mirrorXFormMilling(fBoardObject board)
		{
			Tform tf = getMirrorXTF(board);
			for (FormMilling fm = board.formMilling; fm != null; fm = fm.Next)
				transformFormMilling(fm, tf);
		}
		
		private void  mirrorXStraightSawcut(fBoardObject board)
		{
			Tform tf = getMirrorXTF(board);
			for (StraightSawcut ss = board.straightSawcut; ss != null; ss = ss.Next)
				transformStraightSawcut(ss, tf);
			for (StraightSawcut ss1 = board.straightSawcut1; ss1 != null; ss1 = ss1.Next)
				transformStraightSawcut(ss1, tf);
		}
		
		private void  mirrorXBoardHoles(fBoardObject board)
		{
			if (board._holes == null)
				return ;
			Tform tf = getMirrorXTF(board);
			for (int i = 0; i < board._holes.Length; i++)
				transformBoardHole(board._holes[i], tf);
		}
		
		private void  mirrorYFormMilling(fBoardObject board)
		{
			Tform tf = getMirrorYTF(board);
			for (FormMilling fm = board.formMilling; fm != null; fm = fm.Next)
				transformFormMilling(fm, tf);
		}
		
		private void  mirrorYStraightSawcut(fBoardObject board)
		{
			Tform tf = getMirrorYTF(board);
			for (StraightSawcut ss = board.straightSawcut; ss != null; ss = ss.Next)
				transformStraightSawcut(ss, tf);
			for (StraightSawcut ss1 = board.straightSawcut1; ss1 != null; ss1 = ss1.Next)
				transformStraightSawcut(ss1, tf);
		}
		
		private void  mirrorYBoardHoles(fBoardObject board)
		{
			if (board._holes == null)
				return ;
			Tform tf = getMirrorYTF(board);
			for (int i = 0; i < board._holes.Length; i++)
				transformBoardHole(board._holes[i], tf);
		}
		
		/// <summary>
		/// A mirror reverses the direction of travel around the board, so LB keeps slot 0 and the
		/// rest follow in reverse, with the inner slots taken from the matching corners. For
		/// example, with four simple corners [e0, e1, e2, e3] becomes [e0, e3, e2, e1]. The left
		/// and right corner objects are then swapped and the features mirrored.
		/// </summary>
		private void  mirrorXSmpBoard(SmpBoard board)
		{
			Edge[] old = board.BoardEdges;
			Edge[] neo = new Edge[old.Length];
			
			int ind = 0;
			int lb_si = - 1, lt_si = - 1, rt_si = - 1, rb_si = - 1;
			int lb_in = - 1, lt_in = - 1, rt_in = - 1, rb_in = - 1;
			int k1 = - 1, k2 = - 1, k3 = - 1, k4 = - 1, k5 = - 1, k6 = - 1, k7 = - 1, k8 = - 1;
			
			lb_si = ind++;
			if (!isSimpleCorner(board.cnLB))
				lb_in = ind++;
			lt_si = ind++;
			if (!isSimpleCorner(board.cnLT))
				lt_in = ind++;
			rt_si = ind++;
			if (!isSimpleCorner(board.cnRT))
				rt_in = ind++;
			rb_si = ind++;
			if (!isSimpleCorner(board.cnRB))
				rb_in = ind;
			
			k1 = rb_si;
			k2 = lb_si;
			k3 = lt_si;
			k4 = rt_si;
			k5 = rt_in;
			k6 = rb_in;
			k7 = lb_in;
			k8 = lt_in;
			
			ind = 0;
			neo[ind++] = old[k2];
			if (k6 != - 1)
				neo[ind++] = old[k6];
			neo[ind++] = old[k1];
			if (k5 != - 1)
				neo[ind++] = old[k5];
			neo[ind++] = old[k4];
			if (k8 != - 1)
				neo[ind++] = old[k8];
			neo[ind++] = old[k3];
			if (k7 != - 1)
				neo[ind++] = old[k7];
			board.setEdges(neo);
			
			Corner temp = board.cnLB;
			board.cnLB = board.cnRB;
			board.cnRB = temp;
			
			temp = board.cnLT;
			board.cnLT = board.cnRT;
			board.cnRT = temp;

			mirrorXBoardHoles(board);
			mirrorXFormMilling(board);
			mirrorXStraightSawcut(board);
		}
		
		/// <summary>
		/// Same idea as mirrorXSmpBoard for a top/bottom mirror. With four simple corners [e0, e1,
		/// e2, e3] becomes [e2, e1, e0, e3], and the top and bottom corners are swapped.
		/// </summary>
		private void  mirrorYSmpBoard(SmpBoard board)
		{
			Edge[] old = board.BoardEdges;
			Edge[] neo = new Edge[old.Length];
			int ind = 0;
			int lb_si = - 1, lt_si = - 1, rt_si = - 1, rb_si = - 1;
			int lb_in = - 1, lt_in = - 1, rt_in = - 1, rb_in = - 1;
			int k1 = - 1, k2 = - 1, k3 = - 1, k4 = - 1, k5 = - 1, k6 = - 1, k7 = - 1, k8 = - 1;
			
			lb_si = ind++;
			if (!isSimpleCorner(board.cnLB))
				lb_in = ind++;
			lt_si = ind++;
			if (!isSimpleCorner(board.cnLT))
				lt_in = ind++;
			rt_si = ind++;
			if (!isSimpleCorner(board.cnRT))
				rt_in = ind++;
			rb_si = ind++;
			if (!isSimpleCorner(board.cnRB))
				rb_in = ind;
			
			k1 = lt_si;
			k2 = rt_si;
			k3 = rb_si;
			k4 = lb_si;
			k5 = lb_in;
			k6 = lt_in;
			k7 = rt_in;
			k8 = rb_in;
			
			ind = 0;
			neo[ind++] = old[k2];
			if (k6 != - 1)
				neo[ind++] = old[k6];
			neo[ind++] = old[k1];
			if (k5 != - 1)
				neo[ind++] = old[k5];
			neo[ind++] = old[k4];
			if (k8 != - 1)
				neo[ind++] = old[k8];
			neo[ind++] = old[k3];
			if (k7 != - 1)
				neo[ind++] = old[k7];
			board.setEdges(neo);
			
			Corner temp = board.cnLB;
			board.cnLB = board.cnLT;
			board.cnLT = temp;
			
			temp = board.cnRB;
			board.cnRB = board.cnRT;
			board.cnRT = temp;

			mirrorYBoardHoles(board);
			mirrorYFormMilling(board);
			mirrorYStraightSawcut(board);
		}
		
		/// <summary>
		/// The contour is mirrored and the edge list rebuilt from it, then holes, millings and
		/// sawcuts get the same mirror.
		/// </summary>
		private void  mirrorXFigBoard(FigBoard board)
		{
			Tform tf = getMirrorXTF(board);
			Contour contour = board.getContour();
			contour.transform(tf);
			setContourToFigBoard(board, contour);

			mirrorXBoardHoles(board);
			mirrorXFormMilling(board);
			mirrorXStraightSawcut(board);
		}
		
		private void  mirrorYFigBoard(FigBoard board)
		{
			Tform tf = getMirrorYTF(board);
			Contour contour = board.getContour();
			contour.transform(tf);
			setContourToFigBoard(board, contour);
			mirrorYBoardHoles(board);
			mirrorYFormMilling(board);
			mirrorYStraightSawcut(board);
		}
		
		/// <summary>
		/// Rebuilds the edge array with one entry per main-path item, in path order, from each
		/// item's AttachedObject. Every item must therefore carry an Edge, which is why the
		/// approximation code copies AttachedObject.
		/// </summary>
		private void  setContourToFigBoard(FigBoard board, Contour cont)
		{
			board.setContour(cont);
			ContPath path = board.getContour().MainContour;
			Edge[] edges = new Edge[path.Count];
			for (int i = 0; i < edges.Length; i++)
				edges[i] = (Edge) path[i].m_item.AttachedObject;
			board.setEdges(edges);
		}
		
		/// <summary>
		/// Works on m_boardRot and the rotated drilling sets, so rotateBoard must already have run.
		/// </summary>
		private void  mirrorXBoard()
		{
			if (m_boardRot is SmpBoard)
				mirrorXSmpBoard((SmpBoard) m_boardRot);
			else
				mirrorXFigBoard((FigBoard) m_boardRot);
			Tform tf = getMirrorXTF(m_boardRot);
			m_cylFaceRot = transformCont(m_cylFaceRot, tf);
			m_cylBackRot = transformCont(m_cylBackRot, tf);
			m_cylEdgeRot = transformCont(m_cylEdgeRot, tf);
		}
		
		private void  mirrorYBoard()
		{
			if (m_boardRot is SmpBoard)
				mirrorYSmpBoard((SmpBoard) m_boardRot);
			else
				mirrorYFigBoard((FigBoard) m_boardRot);
			Tform tf = getMirrorYTF(m_boardRot);
			m_cylFaceRot = transformCont(m_cylFaceRot, tf);
			m_cylBackRot = transformCont(m_cylBackRot, tf);
			m_cylEdgeRot = transformCont(m_cylEdgeRot, tf);
		}
		
		/// <summary>
		/// Only the drilling sets are mirrored; the board itself is not changed.
		/// </summary>
		private void  mirrorZBoard()
		{
			Tform tf = getMirrorZTF(m_boardRot);
			m_cylFaceRot = transformCont(m_cylFaceRot, tf);
			m_cylBackRot = transformCont(m_cylBackRot, tf);
			m_cylEdgeRot = transformCont(m_cylEdgeRot, tf);
		}
		
		public virtual void  addQty()
		{
			m_count++;
		}
		
		/// <summary>	Return copy of BaseBoard without Edges, paraller to Y axis.
		/// This operation will change axises this board in comparison with original board.
		/// </summary>
		public virtual BaseBoard getNoEdgeBoard()
		{
			double[] caen = {0, 0, 0};
			fBoardObject board = m_board.getNoEdgeBoard(caen);
			if (board == null)
				return null;
			BaseBoard bb = new BaseBoard();
			bb.m_board = board;
			bb.m_param = new ParamBoard(bb, BoardDxfUtils.getValidDoubleValue(board.SizeA, 0d, System.Double.MaxValue, 1), BoardDxfUtils.getValidDoubleValue(board.SizeB, 0d, System.Double.MaxValue, 1), board.TextureAngle);
			bb._low = new double[3];
			bb._high = new double[3];
			bb.getBoundFromAxes();
			bb.m_count = m_count;
			bb.m_bcs = m_bcs;
			Tform tf = new Tform();
			tf.shift(- caen[0], - caen[1], 0); //now cylinders are in new coordinate system
			bb.m_boundedCylFace = transformCont(m_boundedCylFace, tf);
			bb.m_boundedCylBack = transformCont(m_boundedCylBack, tf);
			bb.m_boundedCylEdge = transformCont(m_boundedCylEdge, tf);
			return bb;
		}
		
		/// <summary>
		/// Each call rebuilds m_boardRot and the rotated drilling sets from m_board, using the
		/// current parameter angle.
		/// </summary>
		public virtual void  createRotatedParam()
		{
			double angRot = getRotateAngle();
			rotateBoard(angRot);
		}
		
		public virtual bool isNeedExportFacePlane
		{
			get
			{
				return m_needFace;
			}
			
		}
		
		public virtual bool isNeedExportBackPlane
		{
			get
			{
				return m_needBack;
			}
			
		}
		
		/// <summary>
		/// Mirrors are applied in X, Y, Z order to the rotated state.
		/// </summary>
		private void  createMirrorParam(bool mirrorX, bool mirrorY, bool mirrorZ)
		{
			if (m_boardRot == null)
				throw new System.SystemException("First of all call createRotatedParam().");
			if (mirrorX)
				mirrorXBoard();
			if (mirrorY)
				mirrorYBoard();
			if (mirrorZ)
				mirrorZBoard();
		}
		
		/// <summary>
		/// BoardDxfHole.create may return several holes or null for one drilling. Through holes are
		/// retyped to 264 and collected separately. Other holes go to face when HoleType has bit 1
		/// and to back otherwise, so the sorting depends on each hole's own type and not on the
		/// input set. The base points come from m_writeBoard, so it must be set.
		/// </summary>
		private void  addPlaneHoles(StepCylContainer[] cont, double[] contExt, double[][] contInt, System.Collections.Generic.List<BoardDxfHole> face, System.Collections.Generic.List<BoardDxfHole> back, System.Collections.Generic.List<BoardDxfHole> through, int type)
		{
			if (cont == null)
				return ;
			BoardDxfHole[] temp;
			
			double[] bp = m_writeBoard.basePoints;
			for (int i = 0; i < cont.Length; i++)
			{
				temp = BoardDxfHole.create(contExt, contInt, bp, cont[i], type);
				if (temp != null)
				{
					for (int j = 0; j < temp.Length; j++)
					{
						if (temp[j].isThroughHole())
						{
							temp[j].HoleType = 264;
							through.Add(temp[j]);
						}
						else if ((temp[j].HoleType & 1) > 0)
							face.Add(temp[j]);
						else
							back.Add(temp[j]);
					}
				}
			}
		}
		
		/// <summary>
		/// An empty list turns into null, so an empty set gives a null group array.
		/// </summary>
		private BoardDxfHole[] getBoardDxfHoleFromVector(System.Collections.Generic.List<BoardDxfHole> storage)
		{
			if (storage.Count == 0)
				return null;
			return storage.ToArray();
		}
		
		/// <summary>
		/// The face and back drillings, passed with type codes 9 and 10, feed the same three lists.
		/// placeByLen then turns each list into hole groups.
		/// </summary>
		private void  createPlaneHoles(double[] contExt, double[][] contInt)
		{
			System.Collections.Generic.List<BoardDxfHole> face = new System.Collections.Generic.List<BoardDxfHole>();
			System.Collections.Generic.List<BoardDxfHole> back = new System.Collections.Generic.List<BoardDxfHole>();
			System.Collections.Generic.List<BoardDxfHole> through = new System.Collections.Generic.List<BoardDxfHole>();
			addPlaneHoles(m_cylFaceRot, contExt, contInt, face, back, through, 9);
			addPlaneHoles(m_cylBackRot, contExt, contInt, face, back, through, 10);
			m_through = BoardDxfHole.placeByLen(getBoardDxfHoleFromVector(through));
			m_face = BoardDxfHole.placeByLen(getBoardDxfHoleFromVector(face));
			m_back = BoardDxfHole.placeByLen(getBoardDxfHoleFromVector(back));
		}
		
		/// <summary>
		/// With no edge drillings the four side groups are cleared. Otherwise each created hole is
		/// sorted by its first matching flag, in the order 16 (left), 32 (right), 64 (top), 128
		/// (bottom); holes with none of these go to others, which becomes m_edgeAng.
		/// </summary>
		private void  createEdgeHoles(double[] contExt, double[][] contInt, double[] bp)
		{
			if (m_cylEdgeRot == null)
			{
				m_edgeL = null;
				m_edgeR = null;
				m_edgeT = null;
				m_edgeB = null;
				return ;
			}
			System.Collections.Generic.List<BoardDxfHole> left = new System.Collections.Generic.List<BoardDxfHole>();
			System.Collections.Generic.List<BoardDxfHole> right = new System.Collections.Generic.List<BoardDxfHole>();
			System.Collections.Generic.List<BoardDxfHole> top = new System.Collections.Generic.List<BoardDxfHole>();
			System.Collections.Generic.List<BoardDxfHole> bottom = new System.Collections.Generic.List<BoardDxfHole>();
			System.Collections.Generic.List<BoardDxfHole> others = new System.Collections.Generic.List<BoardDxfHole>();
			BoardDxfHole[] temp;
			for (int i = 0; i < m_cylEdgeRot.Length; i++)
			{
				temp = BoardDxfHole.create(contExt, contInt, bp, m_cylEdgeRot[i], 4);
				if (temp != null)
				{
					for (int j = 0; j < temp.Length; j++)
					{
						int holeType = temp[j].HoleType;
						if ((holeType & 16) > 0)
							left.Add(temp[j]);
						else if ((holeType & 32) > 0)
							right.Add(temp[j]);
						else if ((holeType & 64) > 0)
							top.Add(temp[j]);
						else if ((holeType & 128) > 0)
							bottom.Add(temp[j]);
						else
							others.Add(temp[j]);
					}
				}
			}
			
			m_edgeL = BoardDxfHole.placeByZ(getBoardDxfHoleFromVector(left));
			m_edgeR = BoardDxfHole.placeByZ(getBoardDxfHoleFromVector(right));
			m_edgeT = BoardDxfHole.placeByZ(getBoardDxfHoleFromVector(top));
			m_edgeB = BoardDxfHole.placeByZ(getBoardDxfHoleFromVector(bottom));
			m_edgeAng = BoardDxfHole.placeByZ(getBoardDxfHoleFromVector(others));
		}
		
		/// <summary>
		/// Each group gets m_board's thickness and the exporter's base plane; a null array is
		/// skipped.
		/// </summary>
		private void  setBoardDxfGroupExpParam(BoardDxfHoleGroup[] gr, BoardPlane basePlane)
		{
			if (gr == null)
				return ;
			for (int i = 0; i < gr.Length; i++)
				gr[i].setExportParams(m_board.Thickness, basePlane);
		}
		
		/// <summary>
		/// Holes wider than maxDiam are taken out of each group; j-- compensates for the later
		/// holes shifting down after removeHole. Each source group that lost holes yields one new
		/// group with the same direction and sort type. For example, diameters 5, 35 and 8 with
		/// maxDiam 10 leave 5 and 8 in place and move 35. Groups left empty are handled by the
		/// caller.
		/// </summary>
		private BoardDxfHoleGroup[] moveHolesToRotor(BoardDxfHoleGroup[] gr, int maxDiam)
		{
			if (gr == null)
				return null;
			
			System.Collections.Generic.List<BoardDxfHoleGroup> groups = new System.Collections.Generic.List<BoardDxfHoleGroup>();
			System.Collections.Generic.List<BoardDxfHole> sorting = new System.Collections.Generic.List<BoardDxfHole>();
			BoardDxfHole bh;
			for (int i = 0; i < gr.Length; i++)
			{
				for (int j = 0; j < gr[i].HolesCount; j++)
				{
					bh = gr[i].getHole(j);
					if (bh.HoleDiameter > maxDiam)
					{
						sorting.Add(bh);
						gr[i].removeHole(j);
						j--;
					}
				}
				if (sorting.Count != 0)
				{
					groups.Add(new BoardDxfHoleGroup(sorting, gr[i].HoleDirection, gr[i].SortType));
					sorting.Clear();
				}
			}
			if (groups.Count == 0)
				return null;
			return groups.ToArray();
		}
		
		private BoardDxfHoleGroup[] removeNoHolesGroup(BoardDxfHoleGroup[] gr)
		{
			if (gr == null)
				return null;
			System.Collections.Generic.List<BoardDxfHoleGroup> al = new System.Collections.Generic.List<BoardDxfHoleGroup>();
			for (int i = 0; i < gr.Length; i++)
				if (gr[i].HolesCount > 0)
					al.Add(gr[i]);
			if (al.Count == 0)
				return null;
			return al.ToArray();
		}
		
		/// <summary>
		/// The rotor groups are built before removeNoHolesGroup runs, because moving holes out can
		/// leave a group empty.
		/// </summary>
		private void  moveHolesToRotor(BaseExport be)
		{
			int maxDiam = be.MaxDrillDiam;
			m_faceRotor = moveHolesToRotor(m_face, maxDiam);
			m_backRotor = moveHolesToRotor(m_back, maxDiam);
			m_throughRotor = moveHolesToRotor(m_through, maxDiam);
			
			//Remove groups without holes
			m_face = removeNoHolesGroup(m_face);
			m_back = removeNoHolesGroup(m_back);
			m_through = removeNoHolesGroup(m_through);
		}
		
		/// <summary>
		/// Plane holes are built only when plane drilling is enabled, and edge holes when either
		/// straight or angled edge drilling is enabled. Rotor groups are filled only when the
		/// exporter limits the drill diameter.
		/// </summary>
		private void  createBoardDxfHoles(double[] contExt, double[][] contInt, double[] bp, BaseExport be)
		{
			if (ParamBoard.appParam.m_sendPlaneDrill)
			{
				createPlaneHoles(contExt, contInt);
				setBoardDxfGroupExpParam(m_face, be.BasePlane);
				setBoardDxfGroupExpParam(m_back, be.BasePlane);
				setBoardDxfGroupExpParam(m_through, be.BasePlane);
				if (be.UseMaxDrillDiam)
					moveHolesToRotor(be);
				else
				{
					m_faceRotor = null;
					m_backRotor = null;
					m_throughRotor = null;
				}
			}
			else
			{
				m_face = null;
				m_back = null;
				m_through = null;
			}
			if (ParamBoard.appParam.m_sendEdgeDrill || ParamBoard.appParam.m_sendEdgeAngDrill)
			{
				createEdgeHoles(contExt, contInt, bp);
				setBoardDxfGroupExpParam(m_edgeL, be.BasePlane);
				setBoardDxfGroupExpParam(m_edgeR, be.BasePlane);
				setBoardDxfGroupExpParam(m_edgeT, be.BasePlane);
				setBoardDxfGroupExpParam(m_edgeB, be.BasePlane);
				setBoardDxfGroupExpParam(m_edgeAng, be.BasePlane);
			}
			else
			{
				m_edgeL = null;
				m_edgeR = null;
				m_edgeT = null;
				m_edgeB = null;
				m_edgeAng = null;
			}
		}
		
		/// <summary>This function uses m_boardRot data</summary>
		protected internal virtual void  removePlaneLamina()
		{
			double backT = (m_boardRot.BackMaterial == null)?0.0:m_boardRot.BackMaterial.m_thickness;
			double faceT = (m_boardRot.FaceMaterial == null)?0.0:m_boardRot.FaceMaterial.m_thickness;
			
			m_boardRot.basePoints[11] -= faceT;
			if (backT > 0)
			{
				m_boardRot.basePoints[11] -= backT;

				Tform ztf = new Tform();
				ztf.shift(0, 0, - backT);
				m_cylFaceRot = transformCont(m_cylFaceRot, ztf);
				m_cylBackRot = transformCont(m_cylBackRot, ztf);
				m_cylEdgeRot = transformCont(m_cylEdgeRot, ztf);
			}
			m_boardRot.setThickness(m_boardRot.Thickness - backT - faceT);
		}
		
		/// <summary> Name of file FACE module
		/// </summary>
		public string FileNameFace
		{
			get
			{
				return BoardParam.FileNameFace;
			}
			
			set
			{
				BoardParam.FileNameFace = value;
			}
		}
		
		/// <summary> Name of file BACK module
		/// </summary>
		public string FileNameBack
		{
			get
			{
				return BoardParam.FileNameBack;
			}
			
			set
			{
				BoardParam.FileNameBack = value;
			}
		}
		
		public string BoardName
		{
			get
			{
				return m_board.Name;
			}
			
		}
		public virtual string BoardCode
		{
			get
			{
				return m_board.Code;
			}
			
		}
		
		/// <summary> Return size a of board.
		/// </summary>
		/// <returns> size a
		/// </returns>
		public virtual string getBoardSizeA()
		{
			return drarebex.util.Round.round(m_board.SizeA, 1);
		}
		
		/// <summary> Return size b of board.
		/// </summary>
		/// <returns> size b
		/// </returns>
		public virtual string getBoardSizeB()
		{
			return drarebex.util.Round.round(m_board.SizeB, 1);
		}

		/// <summary>
		/// This getter and getRotBoardSizeB read m_boardRot, so createRotatedParam must have run.
		/// </summary>
		public virtual double getRotBoardSizeA()
		{
			return BoardDxfUtils.getValidDoubleValue(m_boardRot.SizeA, 0d, System.Double.MaxValue, 1);
		}
		
		
		public virtual double getRotBoardSizeB()
		{
			return BoardDxfUtils.getValidDoubleValue(m_boardRot.SizeB, 0d, System.Double.MaxValue, 1);
		}
		
		/// <summary>
		/// Six entries: name, code, then four filled by ParamBoard from index 2.
		/// </summary>
		public virtual string[] getTableStrings()
		{
			string[] ret = new string[6];
			ret[0] = BoardName;
			ret[1] = BoardCode;
			m_param.getParamStrings(ret, 2);
			return ret;
		}
		
		/// <summary>
		/// Fits the blank into sx by sy with a 3-pixel margin, centres it, places the panel at the
		/// chosen corner offset by the blank deltas, then outlines the blank and marks the base
		/// corner. Screen y grows downward, so bottom corners use y + scBlankB. For example, an 800
		/// by 500 blank in 400 by 300 gives scale 0.4925, a 394 by 246 blank and origin (3, 27).
		/// drawPanel reads m_boardRot.
		/// </summary>
		public virtual void  draw(System.Drawing.Graphics g, int sx, int sy, BaseCorner baseCorner)
		{
			double blankA = BlankSizeA;
			double blankB = BlankSizeB;
			int deltaSide = 3;
			double scale = getScale(blankA, blankB, sx, sy, deltaSide);
			int scBlankA = (int) (blankA * scale + 0.5);
			int scBlankB = (int) (blankB * scale + 0.5);
			int scBoardA = (int) (m_param.BoardSizeA * scale + 0.5);
			int scBoardB = (int) (m_param.BoardSizeB * scale + 0.5);
			int scDeltaX = (int) (BlankDeltaX * scale + 0.5);
			int scDeltaY = (int) (BlankDeltaY * scale + 0.5);
			int x = (sx - scBlankA) / 2;
			int y = (sy - scBlankB) / 2;
			
			System.Drawing.Color c = System.Drawing.Color.White;
			fillWithColor(sx, sy, g, ref c);
			switch (baseCorner)
			{
				case BaseCorner.CORNER_LEFT_BOTTOM:  //  left bottom
					drawPanel(x + scDeltaX, y + scBlankB - scDeltaY - scBoardB, scale, g);
					break;
				
				case BaseCorner.CORNER_LEFT_TOP:  //  left top
					drawPanel(x + scDeltaX, y + scDeltaY, scale, g);
					break;
				
				//  right bottom
				case BaseCorner.CORNER_RIGHT_BOTTOM: 
					drawPanel(x + scBlankA - scDeltaX - scBoardA, y + scBlankB - scDeltaY - scBoardB, scale, g);
					break;
				
				//  right top
				case BaseCorner.CORNER_RIGHT_TOP: 
					drawPanel(x + scBlankA - scDeltaX - scBoardA, y + scDeltaY, scale, g);
					break;
				}
			drawBlank(scBlankA, scBlankB, x, y, g);
			switch (baseCorner)
			{
				
				//  left bottom
				case BaseCorner.CORNER_LEFT_BOTTOM: 
					drawBasePoint(x, y + scBlankB, g);
					break;
				
				//  left top
				case BaseCorner.CORNER_LEFT_TOP: 
					drawBasePoint(x, y, g);
					break;
				
				//  right bottom
				case BaseCorner.CORNER_RIGHT_BOTTOM: 
					drawBasePoint(x + scBlankA, y + scBlankB, g);
					break;
				
				//  right top
				case BaseCorner.CORNER_RIGHT_TOP: 
					drawBasePoint(x + scBlankA, y, g);
					break;
				}
		}
		
		/// <summary>
		/// Outlines a red circle 5 pixels across, centred on (x, y).
		/// </summary>
		private void  drawBasePoint(int x, int y, System.Drawing.Graphics g)
		{
			System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Red);
			System.Drawing.Drawing2D.HatchBrush b = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.SolidDiamond, System.Drawing.Color.Red);
			GraphicsManager.manager.SetPen(g, p);
			GraphicsManager.manager.SetBrush(g, new System.Drawing.SolidBrush(b.ForegroundColor));
			g.DrawEllipse(GraphicsManager.manager.GetPen(g), x - 2, y - 2, 5, 5);
		}
		
		private void  drawBlank(int blankA, int blankB, int x, int y, System.Drawing.Graphics g)
		{
			System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Black, 2.0f);
			p.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			g.DrawLine(p, x, y, x + blankA, y);
			g.DrawLine(p, x + blankA, y, x + blankA, y + blankB);
			g.DrawLine(p, x + blankA, y + blankB, x, y + blankB);
			g.DrawLine(p, x, y + blankB, x, y);
		}

		/// <summary>
		/// The blank deltas are zero when there is no blank, and the blank size falls back to the
		/// board size from the parameters.
		/// </summary>
		protected internal virtual double BlankDeltaX
		{
			get
			{
				if (!m_param.isHaveBlank())
					return 0.0;
				return m_param.BoardDeltaX;
			}
		}
		protected internal virtual double BlankDeltaY
		{
			get
			{
				if (!m_param.isHaveBlank())
					return 0.0;
				return m_param.BoardDeltaY;
			}
		}
		protected internal virtual double BlankSizeA
		{
			get
			{
				if (!m_param.isHaveBlank())
					return m_param.BoardSizeA;
				return m_param.BlankSizeA;
			}
		}
		protected internal virtual double BlankSizeB
		{
			get
			{
				if (!m_param.isHaveBlank())
					return m_param.BoardSizeB;
				return m_param.BlankSizeB;
			}
		}
		/// <summary>
		/// Same fallback as BlankSizeA, but taken from m_writeBoard, so it needs prepareForExport.
		/// </summary>
		protected internal virtual double WriteBlankSizeA
		{
			get
			{
				if (!m_param.isHaveBlank())
					return m_writeBoard.SizeA;
				return m_param.BlankSizeA;
			}
		}
		protected internal virtual double WriteBlankSizeB
		{
			get
			{
				if (!m_param.isHaveBlank())
					return m_writeBoard.SizeB;
				return m_param.BlankSizeB;
			}
		}
		
		/// <summary>
		/// The smaller of the two fits keeps the aspect ratio, and deltaSide is left free on each
		/// side.
		/// </summary>
		private double getScale(double xSize, double ySize, int sx, int sy, int deltaSide)
		{
			double scaleX = (sx - 2 * deltaSide) / xSize;
			double scaleY = (sy - 2 * deltaSide) / ySize;
			return System.Math.Min(scaleX, scaleY);
		}
		
		private void fillWithColor(int sx, int sy, System.Drawing.Graphics g, ref System.Drawing.Color c)
		{
			GraphicsManager.manager.SetBackColor(g, c);
			g.FillRectangle(new System.Drawing.SolidBrush(GraphicsManager.manager.GetBackColor(g)), 0, 0, sx, sy);
		}
		
		/// <summary>
		/// No sign is drawn for an undefined (NaN) texture angle. Three parallel 20-pixel lines at
		/// y = 0, 10 and 20 are rotated about (10, 10) by the export rotation plus the texture
		/// angle, and centred on the middle of the rotated board. textureSignSize / 2 is integer
		/// division, here 10.
		/// </summary>
		private void  drawTextureSign(int x, int y, double scale, System.Drawing.Graphics g)
		{
			double origangle = m_boardRot.TextureAngle;
			if (System.Double.IsNaN(origangle))
				return ;
			origangle = getRotateAngle() + origangle;
			int textureSignSize = 20;
			double[] usu = new double[]{0, 0, 0}, usd = new double[]{0, 0, 0}, ausu = new double[
					]{0, 0, 0}, ausd = new double[]{0, 0, 0}, dsu = new double[]{0, 0, 0}, dsd = new double[]{0, 0, 0};
			usu[0] = usd[0] = ausu[0] = 0;
			ausd[0] = dsu[0] = dsd[0] = textureSignSize;
			usu[2] = usd[2] = ausu[2] = ausd[2] = dsu[2] = dsd[2] = 0;
			usu[1] = ausd[1] = 0;
			usd[1] = dsu[1] = textureSignSize / 2;
			ausu[1] = dsd[1] = textureSignSize;
			
			Tform tr = new Tform();
			double[] temp2 = new double[3];
			temp2[0] = temp2[1] = textureSignSize / 2;
			tr.rotate(temp2, 0, 0, origangle);
			tr.tformVector(usu, usu, false);
			tr.tformVector(usd, usd, false);
			tr.tformVector(ausu, ausu, false);
			tr.tformVector(ausd, ausd, false);
			tr.tformVector(dsu, dsu, false);
			tr.tformVector(dsd, dsd, false);
			double tempx = x + m_boardRot.SizeA / 2 * scale - textureSignSize / 2;
			double tempy = y + m_boardRot.SizeB / 2 * scale - textureSignSize / 2;
			
			System.Drawing.Pen po = new System.Drawing.Pen(System.Drawing.Color.Black, 1.0f);
			po.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			g.DrawLine(po, (int) (usu[0] + tempx + 0.5), (int) (usu[1] + tempy + 0.5), (int) (ausd[0] + tempx + 0.5), (int) (ausd[1] + tempy + 0.5));
			g.DrawLine(po, (int) (usd[0] + tempx + 0.5), (int) (usd[1] + tempy + 0.5), (int) (dsu[0] + tempx + 0.5), (int) (dsu[1] + tempy + 0.5));
			g.DrawLine(po, (int) (ausu[0] + tempx + 0.5), (int) (ausu[1] + tempy + 0.5), (int) (dsd[0] + tempx + 0.5), (int) (dsd[1] + tempy + 0.5));
		}
		
		/// <summary>
		/// mirrorAxis with index 2 and c is applied to each vertex list first. The first and third
		/// value of every triple then become screen x and y after scaling and rounding.
		/// </summary>
		private System.Drawing.Point[][] transformVert(int x, int y, double scale, double c, double[][] vert)
		{
			System.Drawing.Point[][] toReturn = new System.Drawing.Point[vert.Length][];
			for (int i = 0; i < vert.Length; i++)
			{
				BoardUtil.mirrorAxis(vert[i], 2, c, false);
				toReturn[i] = new System.Drawing.Point[(vert[i].Length)/3];
				
				for (int j = 0; j < vert[i].Length; j += 3)
				{
					int num = j / 3;
					toReturn[i][num] = new System.Drawing.Point(x + (int) (vert[i][j] * scale + 0.5), y + (int) (vert[i][j + 2] * scale + 0.5));
				}
				
			}
			return toReturn;
		}
		
		/// <summary>
		/// The first shape is drawn as the outer outline and every further shape as an inner
		/// outline, followed by the texture sign.
		/// </summary>
		private void  drawPanel(int x, int y, double scale, System.Drawing.Graphics g)
		{
			System.Drawing.Point[][] points;
			points = transformVert(x, y, scale, m_boardRot.SizeB / 2, m_boardRot.getBoardContour().getAllShapes());
			System.Drawing.Pen blackPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1.0f);
			blackPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

			g.DrawPolygon(blackPen, points[0]);
		    System.Drawing.Drawing2D.HatchBrush whBrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.SolidDiamond, System.Drawing.Color.White);
			GraphicsManager.manager.SetBrush(g, new System.Drawing.SolidBrush(whBrush.ForegroundColor));
			for (int i = 1; i < points.Length; i++)
			{
				g.DrawPolygon(blackPen, points[i]);
			}
			drawTextureSign(x, y, scale, g);
		}

		/// <summary>
		/// The order of the steps matters: rotate, remove lamina, mirror for the base corner, copy
		/// to m_writeBoard, then approximate ellipses on that copy only. Hole groups are built from
		/// the copy's contours, and calcExportView needs them to be built first.
		/// </summary>
		public virtual void  prepareForExport(BaseExport exp)
		{
			createRotatedParam();
			
			if (ParamBoard.appParam.m_allowPlaneT)
				removePlaneLamina();
			
			mirrorBoard(exp.BaseCornerVaule);
			m_writeBoard = getBoardCopy(m_boardRot);
			
			if (!exp.isEllipsesAccepted() || exp.m_repalceEllipsesWithArcs)
				setApproxContour(m_writeBoard); //  replace Ellipse items with Arc 
			
			Contour bc = m_writeBoard.getBoardContour();
			double[] contExt = bc.getMainContourShape();
			double[][] contInt = bc.getHoleContoursShape();
			double[] basePoints = m_writeBoard.basePoints;
			createBoardDxfHoles(contExt, contInt, basePoints, exp);
			calcExportView();
		}
		
		/// <summary>
		/// Right corners mirror across X and top corners across Y; CORNER_RIGHT_TOP gets both and
		/// CORNER_LEFT_BOTTOM neither.
		/// </summary>
		private void  mirrorBoard(BaseCorner corner)
		{

			bool mirrorX = corner == BaseCorner.CORNER_RIGHT_BOTTOM || corner == BaseCorner.CORNER_RIGHT_TOP;
			bool mirrorY = corner == BaseCorner.CORNER_LEFT_TOP || corner == BaseCorner.CORNER_RIGHT_TOP;
			createMirrorParam(mirrorX, mirrorY, false);
		}
		
		/// <summary>
		/// Only the first edge of each hole of m_board is checked; it counts when it is not simple
		/// and its rotate flag equals rot.
		/// </summary>
		private bool haveHoleEdge(bool rot)
		{
			if (m_board._holes == null)
				return false;
			for (int i = 0; i < m_board._holes.Length; i++)
				if ((!m_board._holes[i]._edge[0].isSimpleEdge() && m_board._holes[i]._edge[0].rotate == rot))
					return true;
			return false;
		}
		
		/// <summary>
		/// The type is tested on m_board, but the edges are read from m_boardRot. Any other type
		/// throws.
		/// </summary>
		private bool haveBoardEdge(bool rot)
		{
			if (m_board is SmpBoard)
			{
				SmpBoard sboard = (SmpBoard) m_boardRot;
				Edge[] edges = sboard.BoardEdges;
				for (int i = 0; i < edges.Length; i++)
					if ((!edges[i].isSimpleEdge() && edges[i].rotate == rot))
						return true;
				return false;
			}
			if (m_board is FigBoard)
			{
				FigBoard fboard = (FigBoard) m_boardRot;
				Edge[] edges = fboard.BoardEdges;
				for (int i = 0; i < edges.Length; i++)
					if ((!edges[i].isSimpleEdge() && edges[i].rotate == rot))
						return true;
				return false;
			}
			throw new System.ApplicationException("Unknown board type");
		}
		
		private bool haveNormalEdge()
		{
			return haveHoleEdge(false) | haveBoardEdge(false);
		}
		
		private bool haveFormMilling(int side)
		{
			for (FormMilling fm = m_boardRot.formMilling; fm != null; fm = fm.Next)
				if (fm.BoardSide == side)
					return true;
			return false;
		}
		
		private bool haveStraightSawcut(int side)
		{
			for (StraightSawcut ss = m_boardRot.straightSawcut; ss != null; ss = ss.Next)
				if (ss.BoardSide == side)
					return true;
			for (StraightSawcut ss1 = m_boardRot.straightSawcut1; ss1 != null; ss1 = ss1.Next)
				if (ss1.BoardSide == side)
					return true;
			return false;
		}
		
		private bool haveRotatedEdge()
		{
			return haveHoleEdge(true) | haveBoardEdge(true);
		}
		
		/// <summary>
		/// The face view is needed for normal edges, side-1 millings or sawcuts, or face holes, and
		/// the back view for rotated edges, side-2 items or back holes. Through holes count for
		/// neither. When neither is needed, the face view is forced on, so at least one view is
		/// always exported.
		/// </summary>
		private void  calcExportView()
		{
			bool haveNormEdges = haveNormalEdge() || haveFormMilling(1) || haveStraightSawcut(1);
			bool haveRotEdges = haveRotatedEdge() || haveFormMilling(2) || haveStraightSawcut(2);
			bool haveNormHoles = m_face != null || m_faceRotor != null;
			bool haveRotHoles = m_back != null || m_backRotor != null;
			m_needFace = haveNormHoles | haveNormEdges;
			m_needBack = haveRotHoles | haveRotEdges;
			if (!m_needFace && !m_needBack)
				m_needFace = true;
		}
		
		/// <summary>
		/// Every path is shifted by the blank deltas. For the back view with canMirror, each path
		/// is also mirrored about x = BlankSizeA/2 and reversed, because the mirror flips the
		/// winding. For example, BlankSizeA 800 maps x = 100 to 700.
		/// </summary>
		private void  moveAndShift(ContPath[] path, bool face, bool canMirror)
		{
			if (path == null)
				return ;
			double[] bound = new double[]{BlankSizeA / 2, 0, 0};
			double[] shift = new double[]{BlankDeltaX, BlankDeltaY , 0};
			for (int i = 0; i < path.Length; i++)
			{
				path[i].shift(shift);
				if (canMirror && !face)
				{
					path[i].mirrorX(bound);
					path[i] = path[i].getReversePath();
				}
			}
		}
		
		/// <summary>
		/// Same as the ContPath overload, replacing each entry's _path with the mirrored, reversed
		/// path.
		/// </summary>
		private void  moveAndShift(ExportContPath[] path, bool face, bool canMirror)
		{
			if (path == null)
				return ;
			double[] bound = new double[]{BlankSizeA / 2, 0 , 0};
			double[] shift = new double[]{BlankDeltaX, BlankDeltaY , 0};
			for (int i = 0; i < path.Length; i++)
			{
				path[i]._path.shift(shift);
				if (canMirror && !face)
				{
					path[i]._path.mirrorX(bound);
					path[i]._path = path[i]._path.getReversePath();
				}
			}
		}
		
		/// <summary>
		/// Five points (15 doubles) closing the blank rectangle. Filled forward from index 0 they
		/// run (0,0), (0,B), (A,B), (A,0), (0,0). With clockWise false the same points are written
		/// backward from index 12, so the order reverses.
		/// </summary>
		protected internal virtual double[] getBlankVert(bool clockWise)
		{
			double[] bl_vert = new double[15];
			double temp_bl_A = BlankSizeA;
			double temp_bl_B = BlankSizeB;
			int step = clockWise?3:- 3;
			int ti = clockWise?0:3 * 4;
			bl_vert[ti] = 0.0;
			bl_vert[ti + 1] = 0.0;
			bl_vert[ti + 2] = 0.0;
			ti += step;
			bl_vert[ti] = 0.0;
			bl_vert[ti + 1] = temp_bl_B;
			bl_vert[ti + 2] = 0.0;
			ti += step;
			bl_vert[ti] = temp_bl_A;
			bl_vert[ti + 1] = temp_bl_B;
			bl_vert[ti + 2] = 0.0;
			ti += step;
			bl_vert[ti] = temp_bl_A;
			bl_vert[ti + 1] = 0.0;
			bl_vert[ti + 2] = 0.0;
			ti += step;
			bl_vert[ti] = 0.0;
			bl_vert[ti + 1] = 0.0;
			bl_vert[ti + 2] = 0.0;
			return bl_vert;
		}
		
		/// <summary>
		/// The export creator builds edge paths from m_writeBoard. Each request is honoured only
		/// when both the app setting and the argument allow it. The paths are then placed inside
		/// the write blank for the base corner and shifted or mirrored for the view. Returns null
		/// when no path is built.
		/// </summary>
		protected internal virtual ContPath[] getExternalContours(bool clockWiseExt, bool clockWiseHole, bool addExtCont, bool addHolesCont, bool face, BaseCorner baseCorner, bool canMirror)
		{
			BoardExpPathCreator bep = new BoardExpPathCreator(m_writeBoard);
			ParamApp pa = ParamBoard.appParam;
			ContPath[] bp = bep.getEqualsEdgePath(!pa.m_sendPlainEdgeExtCont, face, pa._sendExtCont && addExtCont, pa.m_sendHole && addHolesCont, clockWiseExt, clockWiseHole);
			if (bp == null)
				return null;
			bp = bep.getExportPahtes(bp, WriteBlankSizeA, WriteBlankSizeB, baseCorner, m_param);
			moveAndShift(bp, face, canMirror);
			return bp;
		}
		
		/// <summary>
		/// Returns null when milling export is off; otherwise the millings for the view get the
		/// same shift and mirror as the contours.
		/// </summary>
		protected internal virtual ExportContPath[] getFormMillingContours(bool clockWise, bool face, bool canMirror)
		{
			if (!ParamBoard.appParam.m_sendMilling)
				return null;
			BoardExpPathCreator bep = new BoardExpPathCreator(m_writeBoard);
			ExportContPath[] bp = bep.getFormMillingPathes(face, clockWise);
			moveAndShift(bp, face, canMirror);
			return bp;
		}
		
		/// <summary>
		/// Returns null when slot export is off.
		/// </summary>
		protected internal virtual ExportContPath[] getSawcutContours(bool face, bool canMirror)
		{
			if (!ParamBoard.appParam.m_sendSlot)
				return null;
			BoardExpPathCreator bep = new BoardExpPathCreator(m_writeBoard);
			ExportContPath[] bp = bep.getStraightSawcutPathes(face);
			moveAndShift(bp, face, canMirror);
			return bp;
		}
		
		protected internal virtual double WriteBoardT
		{
			get
			{
				return m_writeBoard.Thickness;
			}
		}
		
		/// <summary>
		/// Builds mirrored copies using m_writeBoard's SizeA and thickness, so the stored groups
		/// are not changed.
		/// </summary>
		private BoardDxfHoleGroup[] getMirrorHoleGroup(BoardDxfHoleGroup[] from)
		{
			if (from == null)
				return null;
			BoardDxfHoleGroup[] copy = new BoardDxfHoleGroup[from.Length];
			
			for (int i = 0; i < from.Length; i++)
			{
				copy[i] = new BoardDxfHoleGroup(from[i], m_writeBoard.SizeA, WriteBoardT, true);
			}
			return copy;
		}
		
		/// <summary>
		/// This getter and the ones below it return the stored array itself for the face view and
		/// fresh mirrored copies for the back view.
		/// </summary>
		protected internal virtual BoardDxfHoleGroup[] getFaceHoleGroup(bool face)
		{
			if (!face)
				return getMirrorHoleGroup(m_face);
			return m_face;
		}
		
		protected internal virtual BoardDxfHoleGroup[] getBackHoleGroup(bool face)
		{
			if (!face)
				return getMirrorHoleGroup(m_back);
			return m_back;
		}
		
		protected internal virtual BoardDxfHoleGroup[] getThroughHoleGroup(bool face)
		{
			if (!face)
				return getMirrorHoleGroup(m_through);
			return m_through;
		}
		
		protected internal virtual BoardDxfHoleGroup[] getFaceRotorHoleGroup(bool face)
		{
			if (!face)
				return getMirrorHoleGroup(m_faceRotor);
			return m_faceRotor;
		}
		
		protected internal virtual BoardDxfHoleGroup[] getBackRotorHoleGroup(bool face)
		{
			if (!face)
				return getMirrorHoleGroup(m_backRotor);
			return m_backRotor;
		}
		
		protected internal virtual BoardDxfHoleGroup[] getThroughRotorHoleGroup(bool face)
		{
			if (!face)
				return getMirrorHoleGroup(m_throughRotor);
			return m_throughRotor;
		}
		
		protected internal virtual BoardDxfHoleGroup[] getEdgeAngHoleGroup(bool face)
		{
			if (!face)
				return getMirrorHoleGroup(m_edgeAng);
			return m_edgeAng;
		}
		
		protected internal virtual BoardDxfHoleGroup[] getEdgeLHoleGroup(bool face)
		{
			if (!face)
				return getMirrorHoleGroup(m_edgeL);
			return m_edgeL;
		}
		
		protected internal virtual BoardDxfHoleGroup[] getEdgeRHoleGroup(bool face)
		{
			if (!face)
				return getMirrorHoleGroup(m_edgeR);
			return m_edgeR;
		}
		
		protected internal virtual BoardDxfHoleGroup[] getEdgeTHoleGroup(bool face)
		{
			if (!face)
				return getMirrorHoleGroup(m_edgeT);
			return m_edgeT;
		}
		
		protected internal virtual BoardDxfHoleGroup[] getEdgeBHoleGroup(bool face)
		{
			if (!face)
				return getMirrorHoleGroup(m_edgeB);
			return m_edgeB;
		}
		
		/// <summary>
		/// mi and ma start at zero and are passed through getGroupsBound for every edge set. The
		/// result is the extent in X and Y.
		/// </summary>
		protected internal virtual double[] getEdgeHoleSize()
		{
			double[] mi = new double[3], ma = new double[3];
			BoardDxfHoleGroup.getGroupsBound(m_edgeL, mi, ma);
			BoardDxfHoleGroup.getGroupsBound(m_edgeR, mi, ma);
			BoardDxfHoleGroup.getGroupsBound(m_edgeT, mi, ma);
			BoardDxfHoleGroup.getGroupsBound(m_edgeB, mi, ma);
			BoardDxfHoleGroup.getGroupsBound(m_edgeAng, mi, ma);
			double[] ret = new double[]{(ma[0] - mi[0]), (ma[1] - mi[1])};
			return ret;
		}
		
		/// <summary>
		/// Same as getEdgeHoleSize, over the face, back and through plane groups.
		/// </summary>
		protected internal virtual double[] getPlaneHoleSize()
		{
			double[] mi = new double[3], ma = new double[3];
			BoardDxfHoleGroup.getGroupsBound(m_face, mi, ma);
			BoardDxfHoleGroup.getGroupsBound(m_back, mi, ma);
			BoardDxfHoleGroup.getGroupsBound(m_through, mi, ma);
			double[] ret = new double[]{(ma[0] - mi[0]), (ma[1] - mi[1])};
			return ret;
		}
		
		/// <summary>
		/// Boards must be equal and every drilling set must match as compareSCC defines it.
		/// Quantity and export parameters are not compared.
		/// </summary>
		public override bool Equals(System.Object o)
		{
			if (!(o is BaseBoard))
				return false;
			BaseBoard bb = (BaseBoard) o;
			if (!bb.m_board.Equals(m_board))
				return false;
			if (!(compareSCC(m_boundedCylFace, bb.m_boundedCylFace)))
			{
				return false;
			}
			if (!(compareSCC(m_boundedCylBack, bb.m_boundedCylBack)))
			{
				return false;
			}
			if (!(compareSCC(m_boundedCylEdge, bb.m_boundedCylEdge)))
			{
				return false;
			}
			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}

namespace CyteRel.Plugins.Furniture.FurAlign
{
	using System;
	using System.Collections.Generic;
	using CyteRel.bCAD4;
	using System.IO;
	using drarebex.util;
	using drarebex;
	using fo;
	using fo.material;
	using System.Collections;
	using drarebex.sys;
	using drarebex.ui;
	using System.Windows.Forms;

	/// <summary>
	/// Class for axis board align
	/// </summary>
	public abstract class FurAlign
	{
		/// <summary>
		/// Ignore preselection option
		/// </summary>
		protected internal bool _ignorePreselecded;
		/// <summary>
		/// Selection rectangle
		/// </summary>
		protected internal Rect selRect;
		/// <summary>
		/// User coordinate system direct transformation
		/// </summary>
		protected internal Tform vtf;
		/// <summary>
		/// User coordinate system reverse transformation
		/// </summary>
		protected internal Tform stf;
		/// <summary>
		/// First select point
		/// </summary>
		protected internal double[] _first;
		/// <summary>
		/// First select point offset
		/// </summary>
		protected internal double[] _second;
		/// <summary>
		/// Editor context
		/// </summary>
		protected internal bCADEditor _ctxt;
		/// <summary>
		/// Context saver
		/// </summary>
		private ContextSaver _saver;
		/// <summary>
		/// Base of plugin data
		/// </summary>
		static private MatTreeNode m_tree;

		/// <summary>
		/// Run routine
		/// </summary>
		/// <returns></returns>
		public abstract bool run();
		/// <summary>
		/// Contructor
		/// </summary>
		/// <param name="ctxt">Editor context</param>
		public FurAlign(bCADEditor ctxt)
		{
			this._ctxt = ctxt;
			this._ignorePreselecded = false;
			this._saver = new ContextSaver();
			initMaterial();
		}
		/// <summary>
		/// Exit from tool
		/// </summary>
		public void OnExit()
		{
			this._saver.revert();
			this._ctxt.StopTool();
			GC.Collect();
		}
		/// <summary>
		/// Initialize Material
		/// </summary>
		/// <returns>True if everything OK</returns>
		private bool initMaterial()
		{
			string path = drarebex.sys.baseDir.getDataBankDir() + "material\\";
			string MAT_BANK = foStrings.ID_MAT_BANK;
			string BOARD_MAT = foStrings.ID_BOARD_MAT;
			string PLANE_MAT = foStrings.ID_PLANE_MAT;
			string EDGE_MAT1 = foStrings.ID_EDGE_MAT1;
			string PROFILE_MAT = foStrings.ID_PROFILE_MAT;
			string PROFILE_COVER_MAT = foStrings.ID_PROFILE_COVER_MAT;
			string ASSORTMENT = foStrings.ID_ASSORTMENT;
			string ACCESSORY_MAT = foStrings.ID_ACCESSORY_MAT;

			ListMat Board = new ListMat();
			ListMat Plane = new ListMat();
			ListMat Edge = new ListMat();
			ListMat Profile = new ListMat();
			ListMat ProfCover = new ListMat();

			m_tree = MaterialUtil.initMaterialTreeNode();

			if (m_tree != null && m_tree.Data != null)
			{
				m_tree.Data.Name = MAT_BANK;
			}

			MatTreeNode node = m_tree.getNode(0);

			if (node != null && node.Data != null)
				node.Data.Name = BOARD_MAT;

			node = m_tree.getNode(1);

			if (node != null && node.Data != null)
				node.Data.Name = PLANE_MAT;

			node = m_tree.getNode(2);

			if (node != null && node.Data != null)
				node.Data.Name = EDGE_MAT1;

			node = m_tree.getNode(3);

			if (node != null && node.Data != null)
				node.Data.Name = PROFILE_MAT;

			node = m_tree.getNode(4);

			if (node != null && node.Data != null)
				node.Data.Name = PROFILE_COVER_MAT;

			node = m_tree.getNode(5);

			if (node != null && node.Data != null)
				node.Data.Name = ASSORTMENT;

			node = m_tree.getNode(6);

			if (node != null && node.Data != null)
				node.Data.Name = ACCESSORY_MAT;

			bool res = ReadWriteMaterial.readMaterialData(path, Board, Plane, Edge, Profile,
				 ProfCover, m_tree);

			return res;
		}
		/// <summary>
		/// Transform simple board
		/// </summary>
		/// <param name="obj">Board handle</param>
		/// <param name="offset">Transformation offset</param>
		/// <returns>Transformed board handle</returns>
		protected internal virtual int transformBoard(int obj, double offset, Rect rect)
		{
			if (!this.checkSmpBoard(obj))
			{
				return -1;
			}
			double[] baseVert = this.getSmpBoardAxes(obj);
			double[] currPoint = new double[3], prevPoint = new double[3], origin = new double[3];
			SmpBoard board = new SmpBoard(_ctxt);

			board.fromBCAD(obj);
			board.updateMaterialsData(m_tree, BoardUpdateMaterial.getInstanceForBoardCreationApp());

			OBJECT currBoard = OBJECT.attach((bCAD)_ctxt, obj);
			if (currBoard != null)
			{
				board.ObjectColor = currBoard.color;
			}

			bool isHole = false;
			if (board._holes != null && board._holes.Length > 0)
			{
				isHole = true;
			}
			double width = board.SizeA, length = board.SizeB, minWidth, minLength;
			if (isHole)
			{
				minWidth = board._holes[0].m_xPos + board._holes[0].m_xSizeMin + (width - board._holes[0].m_xPos - board._holes[0].m_xSize);
				minLength = board._holes[0].m_yPos + board._holes[0].m_ySizeMin + (length - board._holes[0].m_yPos - board._holes[0].m_ySize);
				minWidth = minWidth < board.aMin ? board.aMin : minWidth;
				minLength = minLength < board.bMin ? board.bMin : minLength;
			}
			else
			{
				minWidth = board.aMin;
				minLength = board.bMin;
			}

			double deltaWidth = 0, deltaLength = 0, currOffset = 0;
			double[] vert = this.getSmpBoardVert(obj);
			bool[] inside = new bool[8];

			for (int i = 0; i < (vert.Length / 3); i++)
			{
				copy_vect(currPoint, vert, 0, i * 3);
				vtf.tformVector(currPoint, currPoint);
				if (rect.isInside(currPoint))
				{
					inside[i] = true;
				}
				else
				{
					inside[i] = false;
				}
			}

			for (int i = 0; i < (baseVert.Length / 3); i++)
			{
				copy_vect(currPoint, baseVert, 0, i * 3);
				stf.tformVector(currPoint, currPoint);
				copy_vect(baseVert, currPoint, i * 3, 0);
			}

			// Corner indices into the 8-vertex box from getSmpBoardVert: the first four name one
			// end face of the board, the last four the opposite end face.
			sbyte[] mask = { 1, 2, 6, 5, 0, 3, 7, 4 };
			bool swap = true;
			sbyte inner = 0, inner2 = 0;

			// When base point 0 and the B-axis point share X and Y in the user system, the B axis
			// runs along the pick direction, so the other pair of faces is tested and the length
			// is resized instead of the width.
			if (System.Math.Abs(baseVert[0] - baseVert[6]) < 0.0001 && System.Math.Abs(baseVert[1] - baseVert[7]) < 0.0001)
			{
				swap = false;
				mask = new sbyte[] { 2, 3, 7, 6, 0, 1, 5, 4 };
			}
			
			for (int i = 0; i < (inside.Length / 2); i++)
			{
				if (inside[mask[i]])
				{
					inner2++;
				}
				if (inside[mask[i + 4]])
				{
					inner++;
				}
			}
			
			// Both end faces are equally inside the zone (both fully, both partly or neither), so
			// there is no single edge to move and the board is left unchanged.
			if (inner2 == inner)
			{
				return -1;
			}

			copy_vect(currPoint, baseVert, 0, 0);
			copy_vect(origin, currPoint, 0, 0);
			origin[2] = 100;
			copy_vect(prevPoint, baseVert, 0, swap ? 3 : 6);
			double[] start = new double[3],end = new double[3];
			
			copy_vect(start, vert, 0, 6);
			stf.tformVector(start, start);
			copy_vect(end, vert, 0, 0);
			stf.tformVector(end, end);
			
			width = board.SizeA;
			length = board.SizeB;
			deltaWidth = width - minWidth;
			deltaLength = length - minLength;
			// The room left above the minimum size takes the sign of the offset and is then
			// clamped so that it is never larger in magnitude than the offset. For example, width
			// 600 with minimum 100 and offset -800 gives -500.
			deltaWidth = offset < 0 ? deltaWidth * -1 : deltaWidth;
			deltaLength = offset < 0 ? deltaLength * -1 : deltaLength;
			deltaWidth = System.Math.Abs(offset) < System.Math.Abs(deltaWidth) ? offset : deltaWidth;
			deltaLength = System.Math.Abs(offset) < System.Math.Abs(deltaLength) ? offset : deltaLength;

			sbyte direction = 1;
			if (end[2] > start[2])
			{
				direction = -1;
			}

			// The face with more corners inside the zone is the one that moves. When the first
			// face wins, the start point is shifted; otherwise the end point is shifted.
			if (inner2 > inner)
			{
				start[2] += offset;
			}
			else
			{
				end[2] += offset;
			}

			if (swap)
			{
				width = (start[2] - end[2]) * direction;
			}
			else
			{
				length = (start[2] - end[2]) * direction;
			}
			if (width < minWidth)
			{
				width = minWidth;
			}
			if (length < minLength)
			{
				length = minLength;
			}
			// Rounds to hundredths by adding 0.5 and truncating, so 412.345 becomes 412.35. The
			// cast to int truncates toward zero, so this rounding holds only for positive sizes,
			// which the clamps above ensure.
			width = ((int)(width * 100 + 0.5)) / 100.0;
			length = ((int)(length * 100 + 0.5)) / 100.0;

			board.setSizeA(width);
			board.setSizeB(length);

			// When the far face moves, the board's origin moves with it. The offset is limited to
			// the clamped delta unless the edge is not parallel to the pick direction, in which
			// case the full offset is used.
			if (inner > inner2)
			{
				copy_vect(origin, vert, 0, 0);
				if (swap)
				{
					copy_vect(prevPoint, vert, 0, 3);
				}
				else
				{
					copy_vect(prevPoint, vert, 0, 9);
				}

				stf.tformVector(origin, origin);
				stf.tformVector(prevPoint, prevPoint);
				copy_vect(currPoint, origin, 0, 0);
				currPoint[2] += offset;
				if (System.Math.Abs(this.getAngle(origin, prevPoint, origin, currPoint)) > 0.0001)
				{
					deltaWidth = offset;
					deltaLength = offset;
				}
				currOffset = deltaLength;

				if (swap)
				{
					currOffset = deltaWidth;
				}

				// Shifts the Z of base points 0, 1, 2 and 3 (indices 2, 5, 8 and 11) in user
				// coordinates. Both branches of the swap test touch the same two indices.
				baseVert[2] += currOffset;
				baseVert[11] += currOffset;

				if (swap)
				{
					baseVert[8] += currOffset;
					baseVert[5] += currOffset;
				}
				else
				{
					baseVert[5] += currOffset;
					baseVert[8] += currOffset;
				}
			}

			// Goes back from user coordinates to world coordinates. The third argument selects the
			// inverse transform.
			for (int i = 0; i < (baseVert.Length / 3); i++)
			{
				copy_vect(currPoint, baseVert, 0, i * 3);
				stf.tformVector(currPoint, currPoint, true);
				copy_vect(baseVert, currPoint, i * 3, 0);
			}
			currPoint[0] = baseVert[9] - baseVert[0];
			currPoint[1] = baseVert[10] - baseVert[1];
			currPoint[2] = baseVert[11] - baseVert[2];
			copy_vect(prevPoint, baseVert, 0, 0);
			copy_vect(origin, baseVert, 0, 3);
			
			// Builds a local system whose normal is the thickness axis (point 3 minus point 0),
			// with its origin at point 0 and X toward point 1. The board axes are then rebuilt
			// from the new sizes and mapped back to world coordinates.
			Tform newWc = setCoordinateSystem(currPoint, prevPoint, origin);
			bCAD.setTform(newWc);
			// baseVert is rewritten as local points: origin, A end, B end and thickness end, in
			// that order.
			baseVert[0] = baseVert[1] = baseVert[2] = 0;
			baseVert[3] = board.SizeA;
			baseVert[4] = baseVert[5] = 0;
			baseVert[6] = 0;
			baseVert[7] = board.SizeB;
			baseVert[8] = 0;
			baseVert[9] = baseVert[10] = 0;
			baseVert[11] = board.Thickness;

			for (int i = 0; i < (baseVert.Length / 3); i++)
			{
				copy_vect(currPoint, baseVert, 0, i * 3);
				newWc.tformVector(currPoint, currPoint, true);
				copy_vect(baseVert, currPoint, i * 3, 0);
			}
			currPoint[0] = currPoint[1] = currPoint[2] = 0;

			board.basePoints = baseVert;

			// Sets the shared 3D colour before updateBoard so the rebuilt board keeps the original
			// board's colour.
			FurnitureObject.clr3D = board.ObjectColor;
			obj = board.updateBoard(true, true);
			return obj;
		}
		/// <summary>
		/// Calculate deltaH
		/// </summary>
		/// <param name="obj">Board handle</param>
		/// <param name="rect">Boundaries rect</param>
		/// <param name="t">Z coordinate of ref on board</param>
		/// <param name="start">Start point of rect part</param>
		/// <param name="end">End point of rect part</param>
		/// <returns>DeltaH</returns>
		protected internal virtual double getOffset(int obj, Rect rect, double t, double[] start, double[] end)
		{
			double[] vert = this.getSmpBoardVert(obj);
			double[] currPoint = new double[3];
			bool[] inside = new bool[8];

			for (int i = 0; i < (vert.Length / 3); i++)
			{
				copy_vect(currPoint, vert, 0, i * 3);
				vtf.tformVector(currPoint, currPoint);
				if (rect.isInside(currPoint))
				{
					inside[i] = true;
				}
				else
				{
					inside[i] = false;
				}
			}
			double[] baseVert = this.getSmpBoardAxes(obj);

			for (int i = 0; i < (baseVert.Length / 3); i++)
			{
				copy_vect(currPoint, baseVert, 0, i * 3);
				stf.tformVector(currPoint, currPoint);
				copy_vect(baseVert, currPoint, i * 3, 0);
			}

			sbyte[] mask = { 1, 2, 6, 5, 0, 3, 7, 4 };
			sbyte inner = 0, inner2 = 0;

			if (System.Math.Abs(baseVert[0] - baseVert[6]) < 0.0001 && System.Math.Abs(baseVert[1] - baseVert[7]) < 0.0001)
				mask = new sbyte[] { 2, 3, 7, 6, 0, 1, 5, 4 };

			for (int i = 0; i < (inside.Length / 2); i++)
			{
				if (inside[mask[i]])
				{
					inner2++;
				}
				if (inside[mask[i + 4]])
				{
					inner++;
				}
			}

			// This uses the same end-face test as transformBoard, so both methods agree on which
			// edge moves.
			if (inner2 == inner)
			{
				return Double.NaN;
			}

			double[] start1 = new double[3], end1 = new double[3];

			copy_vect(currPoint, vert, 0, 6);
			stf.tformVector(currPoint, currPoint);
			copy_vect(start1, currPoint, 0, 0);

			copy_vect(currPoint, vert, 0, 0);
			stf.tformVector(currPoint, currPoint);
			copy_vect(end1, currPoint, 0, 0);

			// Swaps the two points so that start1 is always on the end face that will move.
			if (inner > inner2)
			{
				copy_vect(currPoint, end1, 0, 0);
				copy_vect(end1, start1, 0, 0);
				copy_vect(start1, currPoint, 0, 0);
			}
			double offset = 0;
			if (((start1[2] >= t) && (end1[2] >= t)) || ((start1[2] <= 0) && (end1[2] <= 0)))
			{
				if (start1[2] <= 0)
				{
					offset = -start1[2];
				}
				else
				{
					offset = t - start1[2];
				}
			}
			else
			{
				if (((System.Math.Max(start1[2], end1[2]) < t) && (System.Math.Min(start1[2], end1[2]) > 0)) || ((end1[2] <= t) && (end1[2] >= 0)))
				{
					return Double.NaN;
				}
			}

			// This assignment overrides any offset computed in the block above. An edge beyond t
			// moves back to t; otherwise it moves to Z = 0.
			if (end1[2] > t)
			{
				offset = t - start1[2];
			}
			else
			{
				offset = -start1[2];
			}

			// start and end are caller-owned arrays filled in as world points on the user Z axis,
			// running from the current edge level to the target level.
			start[0] = start[1] = end[0] = end[1] = 0.0;
			start[2] = start1[2];
			end[2] = start1[2] + offset;
			stf.tformVector(start, start, true);
			stf.tformVector(end, end, true);
			
			return offset;
		}
		/// <summary>
		/// Collect selection information
		/// </summary>
		/// <param name="vt">Transformation matrix</param>
		/// <param name="boxpart">variant of selection</param>
		/// <returns>Selected objects handles</returns>
		protected internal int[] getSelObject(Tform vt, bool boxpart)
		{
			double[] first = new double[3] { _first[0], _first[1], _first[2] };
			double[] second = new double[3] { _second[0], _second[1], _second[2] };

			// Applying the forward transform and then the inverse returns the pick points to world
			// coordinates; only the transform's round trip changes them.
			vt.tformVector(first, first);
			vt.tformVector(second, second);
			vt.tformVector(first, first, true);
			vt.tformVector(second, second, true);
			return bCAD.getObjectsInArea(first, second, boxpart, bCAD.pickAll);
		}
		/// <summary>
		/// Unselect all objects
		/// </summary>
		protected internal void fetchState()
		{
			bCAD.objectUnMarkAll();
		}
		/// <summary>
		/// Check simple board
		/// </summary>
		/// <param name="obj">Board handle</param>
		/// <returns>True is object is simple board</returns>
		protected internal virtual bool checkSmpBoard(int obj)
		{
			return SmpBoard.isThisType(obj);
		}
		/// <summary>
		/// Check parallelism of snap and level boards
		/// </summary>
		/// <param name="snap">Snapping board handle</param>
		/// <param name="level">Leveling board handle</param>
		/// <returns>True if boards have parallel sides</returns>
		protected internal virtual bool ortogonal(int snap, int level)
		{
			double[] levelBase = this.getSmpBoardAxes(level);
			double[] snapBase = this.getSmpBoardAxes(snap);
			double[] son11 = new double[3] { levelBase[0], levelBase[1], levelBase[2] };
			double[] son12 = new double[3] { levelBase[9], levelBase[10], levelBase[11] };
			double[] son21 = new double[3] { snapBase[0], snapBase[1], snapBase[2] };
			double[] son22 = new double[3] { snapBase[3], snapBase[4], snapBase[5] };
			double p1, p2;
			p1 = getAngle(son11, son12, son21, son22);
			son22[0] = snapBase[6];
			son22[1] = snapBase[7];
			son22[2] = snapBase[8];
			p2 = getAngle(son11, son12, son21, son22);
			// Angles above 120 degrees are folded by subtracting pi, so an antiparallel edge
			// counts as parallel.
			p1 = p1 > (2 * (Math.PI / 3)) ? p1 - Math.PI : p1;
			p2 = p2 > (2 * (Math.PI / 3)) ? p2 - Math.PI : p2;
			// Returns true only when one snap edge is parallel to the level board's thickness axis
			// and the other is perpendicular to it, within 0.001 rad.
			if (((Math.Abs(p1) < 0.001) && (Math.Abs(p2 - (Math.PI / 2)) < 0.001)) || ((Math.Abs(p2) < 0.001) && (Math.Abs(p1 - (Math.PI / 2)) < 0.001)))
				return true;

			return false;
		}
		/// <summary>
		/// Calculate angle between two lines
		/// </summary>
		/// <param name="point1">First point of first line</param>
		/// <param name="point2">Second point of first line</param>
		/// <param name="point3">First point of second line</param>
		/// <param name="point4">Second point of second line</param>
		/// <returns>Angle by module</returns>
		protected internal virtual double getAngle(double[] point1, double[] point2, double[] point3, double[] point4)
		{
			if (point1.Length < 3 || point2.Length < 3 || point3.Length < 3 || point4.Length < 3)
				return Double.NaN;
			double x1 = point2[0] - point1[0];
			double y1 = point2[1] - point1[1];
			double z1 = point2[2] - point1[2];
			double x2 = point4[0] - point3[0];
			double y2 = point4[1] - point3[1];
			double z2 = point4[2] - point3[2];
			// A zero-length line divides by zero and yields NaN. Rounding can push the cosine
			// slightly past ±1, which also makes Acos return NaN.
			double value = (x1 * x2 + y1 * y2 + z1 * z2) / (Math.Sqrt((x1 * x1 + y1 * y1 + z1 * z1) * (x2 * x2 + y2 * y2 + z2 * z2)));
			return Math.Acos(value);
		}
		/// <summary>
		/// Set user coordinate system 
		/// </summary>
		/// <param name="norm">Normal vector</param>
		/// <param name="base_Renamed">User space insertion point</param>
		/// <param name="x">Any point on X axes of user coordinate system</param>
		/// <returns>Transformation matrix</returns>
		protected internal virtual Tform setCoordinateSystem(double[] norm, double[] base_Renamed, double[] x)
		{
			double[] norma = new double[16];
			Tform vt = new Tform();
			// The base point is zeroed after the shift is recorded, so the caller's array is
			// modified. The x argument is also overwritten by tformVector below.
			vt.shift(-base_Renamed[0], -base_Renamed[1], -base_Renamed[2]);
			base_Renamed[0] = base_Renamed[1] = base_Renamed[2] = 0.0;
			Tform.matrNmatr(norma, base_Renamed, norm[0], norm[1], norm[2], true);
			Tform.matrMatrix(vt.dir, vt.dir, norma);
			Tform.matrNmatr(norma, base_Renamed, norm[0], norm[1], norm[2], false);
			Tform.matrMatrix(vt.inv, norma, vt.inv);
			vt.tformVector(x, x);
			// Measures the angle of the transformed X point within the new XY plane, then rotates
			// by minus that angle so the point lies on the positive X axis.
			double d = this.getAbsoluteAngel(x[0], x[1], 0, 0);
			Tform.matrRotate(norma, base_Renamed, 0, 0, 1, -d);
			Tform.matrMatrix(vt.dir, vt.dir, norma);
			Tform.matrRotate(norma, base_Renamed, 0, 0, 1, d);
			Tform.matrMatrix(vt.inv, norma, vt.inv);
			bCAD.setTform(vt);
			return vt;
		}
		/// <summary>
		/// Calculate angle
		/// </summary>
		/// <param name="x1">Point coordinate.</param>
		/// <param name="y1">Point coordinate.</param>
		/// <param name="x2">Point coordinate.</param>
		/// <param name="y2">Point coordinate.</param>
		/// <returns>Angle</returns>
		protected internal virtual double getAbsoluteAngel(double x1, double y1, double x2, double y2)
		{
			// When both points coincide, dist is 0 and the result is NaN. The returned range is 0
			// to 2*pi.
			double dist = Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));
			double[] p = new double[2] { x1 - x2, y1 - y2 };
			double cos, alf;
			cos = p[0] / dist;
			alf = Math.Acos(cos);
			if (p[1] < 0)
				alf = (2 * Math.PI) - alf;
			return alf;
		}
		/// <summary>
		/// Copy vector
		/// </summary>
		/// <param name="des">Destination vector</param>
		/// <param name="sou">Source vector</param>
		/// <param name="begDes">Start source point</param>
		/// <param name="begSou">Start destination point</param>
		protected internal void copy_vect(double[] des, double[] sou, int begDes, int begSou)
		{
			des[begDes] = sou[begSou];
			des[begDes + 1] = sou[begSou + 1];
			des[begDes + 2] = sou[begSou + 2];
		}
		/// <summary>
		/// Give real coordinates of simple board
		/// </summary>
		/// <param name="obj">Board handle</param>
		/// <returns>Double coordinates array</returns>
		protected internal virtual double[] getSmpBoardAxes(int obj)
		{
			return bCAD.getObjectVertices(obj, StdGuids.BoardBasepointsGuid);
		}
		/// <summary>
		/// Give vertices of simple board
		/// </summary>
		/// <param name="obj">Board handle</param>
		/// <returns>Double coordinates array</returns>
		private double[] getSmpBoardVert(int obj)
		{
			double[] BoardAxes;
			BoardAxes = this.getSmpBoardAxes(obj);

			// Converts points 1 to 3 into axis vectors relative to point 0 in place. This works
			// because getObjectVertices returns an array that this method then owns.
			for (int i = 1; i < (BoardAxes.Length / 3); i++)
			{
				BoardAxes[i * 3] = BoardAxes[i * 3] - BoardAxes[0];
				BoardAxes[i * 3 + 1] = BoardAxes[i * 3 + 1] - BoardAxes[1];
				BoardAxes[i * 3 + 2] = BoardAxes[i * 3 + 2] - BoardAxes[2];
			}
			// Builds the 8 box corners: the base face is 0, A, A+B and B, and the top face adds
			// the thickness vector C to each.
			double[] vert = {
							  BoardAxes[0],                             BoardAxes[1],                              BoardAxes[2],
							  BoardAxes[0]+BoardAxes[3],                BoardAxes[1]+BoardAxes[4],                 BoardAxes[2]+BoardAxes[5],
							  BoardAxes[0]+BoardAxes[3]+BoardAxes[6],   BoardAxes[1]+BoardAxes[4]+BoardAxes[7],    BoardAxes[2]+BoardAxes[5]+BoardAxes[8],
							  BoardAxes[0]+BoardAxes[6],                BoardAxes[1]+BoardAxes[7],                 BoardAxes[2]+BoardAxes[8],
							  BoardAxes[0]+BoardAxes[9],                BoardAxes[1]+BoardAxes[10],                BoardAxes[2]+BoardAxes[11],
							  BoardAxes[0]+BoardAxes[3]+BoardAxes[9],   BoardAxes[1]+BoardAxes[4]+BoardAxes[10],   BoardAxes[2]+BoardAxes[5]+BoardAxes[11],
							  BoardAxes[0]+BoardAxes[3]+BoardAxes[6]+BoardAxes[9],BoardAxes[1]+BoardAxes[4]+BoardAxes[7]+BoardAxes[10],BoardAxes[2]+BoardAxes[5]+BoardAxes[8]+BoardAxes[11],
							  BoardAxes[0]+BoardAxes[6]+BoardAxes[9],   BoardAxes[1]+BoardAxes[7]+BoardAxes[10],  BoardAxes[2]+BoardAxes[8]+BoardAxes[11] };
			return vert;
		}
		/// <summary>
		/// Check intersection of two cubes 
		/// </summary>
		/// <param name="low1">Min Corner of first cube</param>
		/// <param name="high1">Max Corner of first cube</param>
		/// <param name="low2">Min Corner of second cube</param>
		/// <param name="high2">Max Corner of second cube</param>
		/// <returns>True if they intersec</returns>
		protected internal virtual bool colision(double[] low1, double[] high1, double[] low2, double[] high2)
		{
			// The boxes overlap only when their intervals overlap on all three axes. Touching
			// boxes count as overlapping, and each corner pair is normalised with Min and Max.
			for (int i = 0; i < 3; i++)
			{
				if ((Math.Min(low2[i], high2[i]) >= Math.Min(low1[i], high1[i])) && (Math.Min(low2[i], high2[i]) <= Math.Max(low1[i], high1[i])) ||
					(Math.Max(low2[i], high2[i]) >= Math.Min(low1[i], high1[i])) && (Math.Max(low2[i], high2[i]) <= Math.Max(low1[i], high1[i])) ||
					(Math.Min(low1[i], high1[i]) >= Math.Min(low2[i], high2[i])) && (Math.Min(low1[i], high1[i]) <= Math.Max(low2[i], high2[i])) ||
					(Math.Max(low1[i], high1[i]) >= Math.Min(low2[i], high2[i])) && (Math.Max(low1[i], high1[i]) <= Math.Max(low2[i], high2[i])))
				{ }
				else
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Array of objects for given cube
		/// </summary>
		/// <param name="low">Cube low corner</param>
		/// <param name="high">Cube high corner</param>
		/// <param name="data">Array with cubes of all objects in scene</param>
		/// <param name="objects">Result array</param>
		protected internal virtual void findIntersectingObjects(double[] low, double[] high, ArrayList data, List<int> objects)
		{
			int count = data.Count / 3;
			double[] currLow = new double[3], currHigh = new double[3];

			for (int i = 0; i < count; i++)
			{
				int num = i * 3;
				currLow = (double[])data[num + 1];
				currHigh = (double[])data[num + 2];
				if (colision(low, high, currLow, currHigh))
				{
					objects.Add((int)data[i * 3]);
					data.RemoveAt(num);
					data.RemoveAt(num);
					data.RemoveAt(num);
					// Starts the scan again, as the recursion may remove entries before this index
					// too; count is recomputed afterwards.
					i = -1;
					double[] currLow2 = new double[3] { currLow[0], currLow[1], currLow[2] }, currHigh2 = new double[3] { currHigh[0], currHigh[1], currHigh[2] };
					this.findIntersectingObjects(currLow2, currHigh2, data, objects);
					count = data.Count / 3;
				}
			}
		}
		/// <summary>
		/// Collect all objects in scene
		/// </summary>
		/// <param name="objects">Simple objects handles</param>
		/// <returns>Array of all objects handles</returns>
		protected internal virtual int[] getAllObjects(int[] objects)
		{
			if (objects == null || objects.Length == 0)
			{
				return null;
			}

			List<int> res = new List<int>();

			for (int i = 0; i < objects.Length; i++)
			{
				// A null result from analyseGroup marks a plain object. Groups are expanded one
				// level only.
				int[] currObject = bCAD.analyseGroup(objects[i]);
				if (currObject == null)
				{
					res.Add(objects[i]);
				}
				else
				{
					res.AddRange(currObject);
				}
			}
			return res.ToArray();
		}
		/// <summary>
		/// Get only indirect selected object vertices
		/// </summary>
		/// <param name="object_Renamed">Board handle</param>
		/// <param name="fPoint">Start pick point</param>
		/// <param name="sPoint">End pick point</param>
		/// <param name="vt">User coordinate system transformation matrix</param>
		/// <returns>Array of boundary vertices of parts</returns>
		public virtual double[] selectBlockVert(int object_Renamed, double[] fPoint, double[] sPoint, Tform vt)
		{
			double startX, startY, endX, endY;
			startX = Math.Min(fPoint[0], sPoint[0]);
			startY = Math.Min(fPoint[1], sPoint[1]);
			endX = Math.Max(fPoint[0], sPoint[0]);
			endY = Math.Max(fPoint[1], sPoint[1]);

			double[] p = new double[3];
			double[] point = new double[3];

			// Collected points are in world coordinates; only the zone test is done in the
			// transformed system.
			SupportClass.MemoryStream stream = new SupportClass.MemoryStream();
			OBJECT oObj = OBJECT.attach((bCAD)_ctxt, object_Renamed);

			if (oObj is MESH3)
			{
				MESH3 m3 = MESH3.attach((bCAD)_ctxt, object_Renamed, MESH3.attach_verts);
				for (int i = 0; i < m3.Exts.Length; i++)
				{
					for (int j = 0; j < (m3.Exts[i].vertices.Length / 3); j++)
					{
						this.copy_vect(point, m3.Exts[i].vertices, 0, j * 3);
						vt.tformVector(p, point);
						if (p[0] >= startX && p[0] <= endX && p[1] >= startY && p[1] <= endY)
						{
							stream.WriteDoubles(point);
						}
					}
				}
			}
			else if (oObj is XPLINE)
			{
				XPLINE xl = (XPLINE)WIRE.attach((bCAD)_ctxt, object_Renamed, XPLINE.attach_body);
				for (int i = 0; i < (xl.body.Length / 3); i++)
				{
					this.copy_vect(point, xl.body, 0, i * 3);
					vt.tformVector(p, point, false);
					if (p[0] >= startX && p[0] <= endX && p[1] >= startY && p[1] <= endY)
					{
						stream.WriteDoubles(point);
					}
				}
			}

			if (stream.Length != 0)
			{
				stream.Position = 0;
				// Each double takes 8 bytes. Returns null when no vertex falls in the zone.
				return (double[])stream.ReadDoubles((int)stream.Length / 8);
			}
			return null;
		}
		/// <summary>
		/// Collect all simple objects
		/// </summary>
		/// <param name="objects">Array of selected objects</param>
		/// <param name="ms">Result array</param>
		private void getAllSimpleObject(List<int> objects, List<int> ms)
		{
			int obj;
			for (int i = 0; i < objects.Count; i++)
			{
				obj = objects[i];
				// Boards, screws and fastening angles are kept whole even when they are groups.
				// Other groups are expanded recursively.
				if (bCAD.chkObjectVertices(obj, StdGuids.BoardBasepointsGuid) == 1)
				{
					ms.Add(obj);
				}
				else if (bCAD.chkObjectVertices(obj, StdGuids.ScrewBasepointsGuid) == 1)
				{
					ms.Add(obj);
				}
				else if (bCAD.chkObjectVertices(obj, StdGuids.FasteningAngleAxisGuid) == 1)
				{
					ms.Add(obj);
				}
				else if (bCAD.getObjectType(obj) == bCAD.typeGroup)
				{
					List<int> tmp = new List<int>(bCAD.analyseGroup(obj));
					getAllSimpleObject(tmp, ms);
				}
				else
				{
					ms.Add(obj);
				}
			}
		}
		/// <summary>
		/// Collect all simple objects
		/// </summary>
		/// <param name="obj">Array of selected objects</param>
		/// <returns>All simple objects</returns>
		protected internal List<int> getAllSimpleObject(List<int> obj)
		{
			List<int> ms;
			ms = new List<int>();
			if (obj == null || obj.Count == 0)
			{
				return ms;
			}
			this.getAllSimpleObject(obj, ms);
			return ms;
		}
		/// <summary>
		/// Removes objects which is absent in selection in level board zone
		/// </summary>
		/// <param name="data_f">Whole scene</param>
		/// <param name="data_s">selected objects in level board zone</param>
		/// <returns>Correct to level board zone snapping objects</returns>
		protected internal List<int> getRepeatingObject(List<int> data_f, List<int> data_s, List<int> excludeObj)
		{
			if (data_f == null || data_f.Count == 0)
			{
				// Returns the same null or empty list that was passed in.
				return data_f;
			}

			List<int> result = new List<int>();

			// An empty zone selection keeps the whole scene list, duplicates included. Otherwise
			// the result is the intersection, without duplicates, in data_f order.
			if (data_s != null && data_s.Count > 0)
			{
				for (int i = 0; i < data_f.Count; i++)
				{
					int _obj = data_f[i];
					if (data_s.Contains(_obj) && !result.Contains(_obj))
					{
						result.Add(_obj);
					}
				}
			}
			else
			{
				result.AddRange(data_f);
			}

			if (result.Count == 0)
			{
				return result;
			}

			if (excludeObj != null && excludeObj.Count > 0)
			{
				for (int i = 0; i < excludeObj.Count; i++)
				{
					int _obj = excludeObj[i];
					// Remove deletes only the first occurrence, which is enough here because
					// result has no duplicates in the intersection case.
					if (result.Contains(_obj))
					{
						result.Remove(_obj);
					}
				}
			}

			return result;
		}
		/// <summary>
		/// Trace function
		/// </summary>
		/// <param name="levelBoard">Level board handle</param>
		/// <param name="objects">Array of matched objects</param>
		internal bool IsZoneBoardCorrect(int levelBoard, List<int> objects)
		{
			selRect = new Rect(_first, _second);

			double[] _point1 = new double[3];
			double[] _point2 = new double[3];
			for (int i = 0; i < objects.Count; i++)
			{
				bCAD.getObjectBound(objects[i], _point1, _point2);
				if (selRect.isInside(_point1))
				{
					selRect.isInside(_point2);
				}
			}
			// Always returns true; the bound checks do not affect the result.
			return true;
		}
	}
}

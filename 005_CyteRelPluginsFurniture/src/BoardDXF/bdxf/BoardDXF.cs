/*
 * Turns one board into DXF geometry in the shared ConstDXF document; create picks the subclass for
 * the panel's board type and attaches the panel's face and back holes. setBoard caches each
 * through-hole's main, top and bottom contours and sorts form millings and straight sawcuts into
 * front and back arrays by board side and botNorm. The add methods then draw from those caches.
 * Outlines go to elevation 0 or the board thickness, optional main contours to -10 in 3D mode, and
 * getEdgeContourPline stands edge profiles on the middle of each contour segment. setBoard must
 * run before the add methods, which read the arrays it fills.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using drarebex.dxf.entities;
using drarebex.dxf;

using CyteRel.Plugins.Furniture.BoardDXF.bdxf;
using CyteRel.Plugins.Furniture.paneldrawing;
using fo;

using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.BoardDXF.bdxf
{
	public abstract class BoardDXF : BoardBase
	{
		#region Class members

		protected internal fo.BoardObject m_board;

		protected internal BndHole[] m_faceHoles;
		protected internal BndHole[] m_backHoles;

		/// <summary>
		/// Parallel arrays indexed like m_board._holes: the hole's own contour, its top-face
		/// outline and its bottom-face outline; null when the board has no holes.
		/// </summary>
		private ContBase.ContPath[] m_boardHoles;
		private ContBase.ContPath[] m_boardHolesTop;
		private ContBase.ContPath[] m_boardHolesBot;

		/// <summary>
		/// Millings split by setBoard into front and back; each is null when its side has none.
		/// </summary>
		private FormMilling[] m_fmPathFr;
		private FormMilling[] m_fmPathBc;
		private StraightSawcut[] m_ssPathFr;
		private StraightSawcut[] m_ssPathBc;
		#endregion Class members

		#region public methods

		public abstract double[] createDXF(int boardIndex);

		/// <summary>
		/// Returns null for any board type other than SmpBoard or FigBoard; panel holes are
		/// attached only when a subclass was made.
		/// </summary>
		public static BoardDXF create(DrawingPanel panel)
		{
			BoardObject board = panel.Board;
			BoardDXF o = null;

			if (board is SmpBoard)
				o = new SmpBoardDXF((SmpBoard)board);
			else if (board is FigBoard)
				o = new FigBoardDXF((FigBoard)board);
			else
				return o;

			o.setBoardHoles(panel);
			return o;
		}

		#endregion public methods		

		#region private methods

		FormMilling[] getFormMillingFromVec(ArrayList vec)
		{
			// An empty list yields null rather than an empty array, and callers test for that
			// null.
			if (vec.Count == 0)
				return null;
			FormMilling[] fnm = new FormMilling[vec.Count];
			vec.CopyTo(fnm);
			return fnm;
		}

		StraightSawcut[] getStraightSawcutFromVec(ArrayList vec)
		{
			if (vec.Count == 0)
				return null;
			StraightSawcut[] fnm = new StraightSawcut[vec.Count];
			vec.CopyTo(fnm);
			return fnm;
		}

		protected internal virtual void  setBoard(BoardObject board)
		{
			m_board = board;

			if (m_board._holes != null)
			{
				m_boardHoles = new ContBase.ContPath[m_board._holes.Length];
				m_boardHolesTop = new ContBase.ContPath[m_board._holes.Length];
				m_boardHolesBot = new ContBase.ContPath[m_board._holes.Length];

				for (int i = 0; i < m_boardHoles.Length; i++)
				{
					m_boardHoles[i] = m_board._holes[i].getHoleContPath();
					m_boardHolesTop[i] = m_board._holes[i].getTopContPath();
					m_boardHolesBot[i] = m_board._holes[i].getBotContPath();
				}
			}

			FormMilling fm = board.formMilling;
			ArrayList vec = ArrayList.Synchronized(new ArrayList(10));
			ArrayList vec2 = ArrayList.Synchronized(new ArrayList(10));
			while (fm != null)
			{
				// A feature counts as front when BoardSide is 1 on a board with botNorm set, or 2
				// on one without; every other combination, including other BoardSide values, goes
				// to the back list.
				if ((fm.BoardSide == 1 && board.botNorm) || (fm.BoardSide == 2 && !board.botNorm))
					vec.Add(fm);
				else
					vec2.Add(fm);
				fm = fm.Next;
			}
			m_fmPathFr = this.getFormMillingFromVec(vec);
			m_fmPathBc = this.getFormMillingFromVec(vec2);

			// The lists are reused for sawcuts; clearing is fine because the millings were already
			// copied into arrays.
			vec.Clear();
			vec2.Clear();
			StraightSawcut ss = board.straightSawcut;
			while (ss != null)
			{
				if ((ss.BoardSide == 1 && board.botNorm) || (ss.BoardSide == 2 && !board.botNorm))
					vec.Add(ss);
				else
					vec2.Add(ss);
				ss = ss.Next;
			}
			// The second sawcut chain is appended to the same front and back lists.
			ss = board.straightSawcut1;
			while (ss != null)
			{
				if ((ss.BoardSide == 1 && board.botNorm) || (ss.BoardSide == 2 && !board.botNorm))
					vec.Add(ss);
				else
					vec2.Add(ss);
				ss = ss.Next;
			}

			m_ssPathFr = this.getStraightSawcutFromVec(vec);
			m_ssPathBc = this.getStraightSawcutFromVec(vec2);
		}

		public virtual bool AddMainContour
		{
			get { return _addMainContour; }
			set { _addMainContour = value; }
		}

		public virtual bool Add3D
		{
			get { return _add3D; }
			set { _add3D = value; }
		}


		/// <summary>
		/// Flattens each panel hole into the holes from getAllHoles, one BndHole each, so the
		/// result can be longer than the input; null input gives null.
		/// </summary>
		private BndHole[] createBndHole(paneldrawing.Hole[] hole)
		{
			if (hole == null)
				return null;

			BndHole bh;
			ArrayList vec = new ArrayList(hole.Length);
			for (int i = 0; i < hole.Length; i++)
			{
				foreach (paneldrawing.Hole smallHole in (paneldrawing.Hole[])hole[i].getAllHoles())
				{
					bh = new BndHole(smallHole);
					vec.Add(bh);
				}
			}

			BndHole[] bhs = new BndHole[vec.Count];
			vec.CopyTo(bhs);
			return bhs;
		}

		private void setBoardHoles(DrawingPanel panel)
		{
			this.m_faceHoles = createBndHole(panel.FaceDirHoles);
			this.m_backHoles = createBndHole(panel.BackDirHoles);
		}

		void addHoles(BndHole[] holes)
		{
			if (holes == null)
				return;

			for (int i = 0; i < holes.Length; i++)
			{
				// Null entries are skipped; each BndHole draws itself through addHole.
				if (holes[i] != null)
					holes[i].addHole();
			}
		}

		protected internal virtual void  addBoardHoles(System.String layerName)
		{
			if (m_boardHoles == null)
				return ;

			double thickness = m_board.Thickness;

			POLYLINE dxfObject;
			ContBase.ContPath[] vec;

			// In 3D mode main contours go to elevation -10, below the bottom outline at 0 and the
			// top at the board thickness; otherwise they go to 0.
			double mainContourElevation = _add3D ? -10 : 0;
			for (int i = 0; i < m_boardHoles.Length; i++)
			{
				// A hole is drawn only when all three of its contours exist.
				if (m_boardHoles[i] != null && m_boardHolesBot[i] != null && m_boardHolesTop[i] != null)
				{
					dxfObject = ConstDXF.DXF_OBJ_CREATOR.createPolyLine(m_boardHolesBot[i], true);
					setDXFGeomParam(dxfObject, layerName, 0);
					dxfObject = ConstDXF.DXF_OBJ_CREATOR.createPolyLine(m_boardHolesTop[i], true);
					setDXFGeomParam(dxfObject, layerName, thickness);

					//add main contour polyline
					if (_addMainContour)
					{
						dxfObject = ConstDXF.DXF_OBJ_CREATOR.createPolyLine(m_boardHoles[i], true);
						setDXFGeomParam(dxfObject, layerName, mainContourElevation);
						dxfObject.setColor((short)6);
					}

					// Each segment of the hole contour gets a profile of the hole's first edge,
					// turned by an extra half-turn when clockWise reports the contour as not
					// clockwise.
					bool mainContClockWise = ContBase.ContUtil.clockWise(m_boardHoles[i].getShape());

					vec = m_boardHoles[i].getPathesByObjects();
					for (int j = 0; j < vec.Length; j++)
					{
						dxfObject = this.getEdgePline(vec[j], m_board._holes[i]._edge[0], !mainContClockWise);
						// Passing the polyline's own elevation back keeps the value
						// getEdgeContourPline computed while still setting the layer and tying it.
						setDXFGeomParam(dxfObject, layerName, dxfObject.Elevation);
					}
				}
			}
		}

		private ContBase.ContPath getFormMillingEdgeCont(fo.FormMilling fm, bool front)
		{
			// Requires fm.Edge to be an EdgeSlot, otherwise the cast throws.
			ContBase.ContPath path = ((fo.Edges.EdgeSlot)fm.Edge).getContour().MainContour;
			// Back-side profiles are reflected in the y = 0 plane, which holds the origin, the X
			// axis and (10,0,10). The reflection is applied to a new ContPath built from the edge
			// contour, not to that contour.
			if (!front)
			{
				Tform tform = new Tform();
				double[] mirrorOrigin, mirrorDir1, mirrorDir2;
				double[] m1 = { 0, 0, 0 };							mirrorOrigin = m1;
				double[] m2 = { 10, 0, 0 };							mirrorDir1 = m2;
				double[] m3 = { 10, 0, 10 };						mirrorDir2 = m3;
				tform.mirror(mirrorOrigin, mirrorDir1, mirrorDir2);

				path = new ContBase.ContPath(path);
				path.transform(tform);
			}
			return path;
		}

		private ContBase.ContPath getContPath(double[] body)
		{
			// Any exception while building the single-polyline path is swallowed and reported as
			// null.
			try
			{
				ContBase.ContPath contPath = new ContBase.ContPath();
				contPath.Add(new ContBase.PolyLine(body));
				return contPath;
			}
			catch (System.Exception)
			{
				return null;
			}
		}

		private ContBase.ContPath getStraightSawcutEdgeCont(fo.StraightSawcut ss, bool front)
		{
			ContBase.ContPath path = ss.GeomForm.getContour().MainContour;
			// Same reflection as for form millings, applied to the sawcut's profile.
			if (!front)
			{
				Tform tform = new Tform();
				double[] mirrorOrigin, mirrorDir1, mirrorDir2;
				double[] m1 = { 0, 0, 0 };							mirrorOrigin = m1;
				double[] m2 = { 10, 0, 0 };							mirrorDir1 = m2;
				double[] m3 = { 10, 0, 10 };						mirrorDir2 = m3;
				tform.mirror(mirrorOrigin, mirrorDir1, mirrorDir2);

				path = new ContBase.ContPath(path);
				path.transform(tform);
			}
			return path;
		}

		private void addFormMillings(FormMilling[] fm, bool front, System.String layerName)
		{
			//add DXF contours of FormMilling
			double width = m_board.SizeA;
			double height = m_board.SizeB;
			// Outlines sit at the board thickness only for front millings in 3D mode; back
			// millings and 2D output use 0.
			double thickness = 0;
			if (_add3D)
				thickness = front ? m_board.Thickness : 0;

			double mainContourElevation = _add3D ? -10 : 0;
			for (int i = 0; i < fm.Length; i++)
			{
				// Millings whose outer and inner vertices were not built are skipped; the public
				// overload builds them first.
				if ( fm[i].isExtIntVerticesCreated() )
				{
					POLYLINE dxfObject = ConstDXF.DXF_OBJ_CREATOR.createPolyLine(fm[i].ExtenalVertices, true);
					setDXFGeomParam(dxfObject, layerName, thickness);
					dxfObject = ConstDXF.DXF_OBJ_CREATOR.createPolyLine(fm[i].InternalVertices, true);
					setDXFGeomParam(dxfObject, layerName, thickness);

					ContBase.ContPath cpath = fm[i].getFormMillingPathInBoard(width, height).MainContour;
					//add main polyline
					if (_addMainContour)
					{
						dxfObject = ConstDXF.DXF_OBJ_CREATOR.createPolyLine(cpath, true);
						setDXFGeomParam(dxfObject, layerName, mainContourElevation);
						// Colour 6 marks front main contours, 3 back ones.
						dxfObject.setColor((short)((front) ? 6 : 3));
					}

					bool mainContClockWise = ContBase.ContUtil.clockWise(cpath.getShape());

					ContBase.ContPath[] vec = cpath.getPathesByObjects();
					for (int j = 0; j < vec.Length; j ++)
					{
						// The same thickness is passed as shiftZ, so front profiles in 3D mode are
						// raised to the top face.
						dxfObject = this.getEdgeContourPline(vec[j], getFormMillingEdgeCont(fm[i], front), thickness, !mainContClockWise);
						setDXFGeomParam(dxfObject, layerName, dxfObject.Elevation);
					}
				}
			}
		}

		protected internal virtual void  addFormMillings(System.String layerName)
		{
			FormMilling fm = m_board.formMilling;
			if (fm == null)
				return;
			// Vertices are built from the chain head before either side is drawn, since the
			// per-side overload skips millings without them.
			fm.createExtIntVert(m_board.SizeA, m_board.SizeB);

			//add front FormMilling's contours
			if (m_fmPathFr != null)
				addFormMillings(m_fmPathFr, true, layerName);
			//add back FormMilling's contours
			if (m_fmPathBc != null)
				addFormMillings(m_fmPathBc, false, layerName);
		}

		private void addStraightSawcut(fo.StraightSawcut[] ss, double[] mainVert, double[][] vert, bool front, System.String layerName)
		{
			// Unlike form millings, sawcut outlines use the thickness for the front side whether
			// or not _add3D is set.
			double thickness = (front) ? m_board.Thickness : 0;
			double[][] lines;
			POLYLINE dxfObject;

			for (int i = 0; i < ss.Length; i++)
			{
				double[][] vert1 = null, vert2 = null, stripVert = null;

				//add DXF contours of straight saw cut
				if (_addMainContour)
				{
					// The first query passes only the board's main outline and uses just its
					// vert1, drawn as the main contour at -10.
					ss[i].getLinesInBoardCoordSystem(new double[][] { mainVert }, ref vert1, ref vert2, ref stripVert);
					if (vert1 != null)
					{
						lines = vert1;
						dxfObject = ConstDXF.DXF_OBJ_CREATOR.createPolyLine(lines[0], true);
						setDXFGeomParam(dxfObject, layerName, -10);
						dxfObject.setColor((short)((front) ? 6 : 3));
					}
				}
				// The second query passes the face and hole outlines in vert. Its vert2 and
				// stripVert polylines go to the face elevation, and its vert1 replaces the earlier
				// one for the edge profile below.
				ss[i].getLinesInBoardCoordSystem(vert, ref vert1, ref vert2, ref stripVert);
				lines = vert2;
				if (lines != null)
				{
					for (int j = 0; j < lines.Length; j++)
					{
						dxfObject = ConstDXF.DXF_OBJ_CREATOR.createPolyLine(lines[j], true);
						setDXFGeomParam(dxfObject, layerName, thickness);
					}
				}

				lines = stripVert;
				if (lines != null)
				{
					for (int j = 0; j < lines.Length; j++)
					{
						dxfObject = ConstDXF.DXF_OBJ_CREATOR.createPolyLine(lines[j], true);
						setDXFGeomParam(dxfObject, layerName, thickness);
					}
				}

				//add DXF edges of straight saw cut

				lines = vert1;
				if (lines != null)
				{
					// Only the first polyline of vert1 gets an edge profile, without the extra
					// half-turn.
					dxfObject = this.getEdgeContourPline(this.getContPath(lines[0]), getStraightSawcutEdgeCont(ss[i], front), thickness, false);
					setDXFGeomParam(dxfObject, layerName, dxfObject.Elevation);
				}
			}

		}

		protected internal virtual void  addStraightSawcut(double[] mainVert, double[] frontVert, double[] backVert, System.String layerName)
		{
			if (this.m_ssPathFr == null && this.m_ssPathBc == null)
				return;

			double[][] vert;
			if (this.m_ssPathFr != null)
			{
				// Row 0 is the face outline and rows 1..n the top outlines of the n board holes,
				// e.g. two holes give three rows.
				vert = new double[(1 + (m_boardHolesTop == null ? 0 : m_boardHolesTop.Length))][];
				vert[0] = frontVert;
				for (int i = 1; i < vert.Length; i++)
					vert[i] = m_boardHolesTop[i - 1].getShape();
				this.addStraightSawcut(this.m_ssPathFr, mainVert, vert, true, layerName);
			}

			if (m_ssPathBc != null)
			{
				// The back side uses the bottom outlines of the holes.
				vert = new double[(1 + (m_boardHolesBot == null ? 0 : m_boardHolesTop.Length))][];
				vert[0] = backVert;
				for (int i = 1; i < vert.Length; i++)
					vert[i] =m_boardHolesBot[i-1].getShape();
				this.addStraightSawcut(this.m_ssPathBc, mainVert, vert, false, layerName);
			}
		}

		protected internal virtual void  addHoles(System.String layerName)
		{
			ConstDXF.DXF_DOC.setCurrentLayer(layerName);
			addHoles(this.m_faceHoles);
			addHoles(this.m_backHoles);
		}

		private double[] getCenterPoint(ContBase.ContPath geom)
		{
			double[] b = new double[3], e = new double[3];
			// A closed path of one polyline uses the midpoint of its first two vertices, e.g.
			// (0,0,0) and (100,0,0) give (50,0,0). Any other path uses the point halfway along its
			// first item.
			if ( geom.Complete && geom.Count == 1 )
			{
				ContBase.ContItem item = geom.getItem(0);
				if ( item is ContBase.PolyLine )
				{
					double[] shape = geom.getShape();
					drarebex.geom.Vectmatr.vectCopy(b, shape, 0, 0);
					drarebex.geom.Vectmatr.vectCopy(e, shape, 0, 3);
					for (int i = 0; i < b.Length; i++)
						b[i] = (b[i] + e[i]) / 2.0;
					return b;
				}
			}

			ContBase.ContItem c = geom.getItem(0);
			c.getPoint(c.getPerimeter()/2, false, b, e);
			return b;
		}

		private double getAbsoluteAngle(double[] b, double[] e)
		{
			// Angle of b→e in the XY plane, in [0, 2π): acos gives 0..π and a negative y reflects
			// it, so direction (0,-1) gives 3π/2.
			double[] dir = { e[0] - b[0], e[1] - b[1] } ;
			double dirLenght = System.Math.Sqrt(dir[0] * dir[0] + dir[1] * dir[1]);
			double cos = dir[0] / dirLenght;
			double angl = System.Math.Acos(cos);
			if (dir[1] < 0)
				angl = 2 * System.Math.PI - angl;
			return angl;
		}

		private void getMiddleSegStartEndPoint(ContBase.ContPath geom, double[] s, double[] e)
		{
			ContBase.ContItem item = geom.getItem(0);
			// Closed arc paths take the second and next-to-last points of the visible shape;
			// closed polyline paths take their first two vertices.
			if (geom.Complete)
			{
				double[] shape;
				if (item is ContBase.Arc)
				{
					shape = geom.getVisibleShape();
					drarebex.geom.Vectmatr.vectCopy(s, shape, 0, 3);
					drarebex.geom.Vectmatr.vectCopy(e, shape, 0, shape.Length - 6);
				}
				else if (item is ContBase.PolyLine)
				{
					shape = geom.getShape();
					drarebex.geom.Vectmatr.vectCopy(s, shape, 0, 0);
					drarebex.geom.Vectmatr.vectCopy(e, shape, 0, 3);
				}
			}
			else
			{
				if (item is ContBase.Arc)
				{
					// Open arc paths use the path's begin and end points.
					drarebex.geom.Vectmatr.vectCopy(s, geom.BeginPoint, 0, 0);
					drarebex.geom.Vectmatr.vectCopy(e, geom.EndPoint, 0, 0);
				}
				else
				{
					double[] shape = geom.getShape();
					double midLineLen = 0;
					double halfPerim = geom.getPerimeter() / 2;
					double[] prv = new double[] {shape[0], shape[1],shape[2]};
					double[] nxt = new double[3];
					// Open non-arc paths walk the vertex triples until the running length passes
					// half the perimeter and return that segment. For (0,0),(10,0),(10,30) the
					// half is 20, so (10,0)-(10,30) is returned; if it is never passed, s and e
					// keep their values.
					for (int i = 3; i < shape.Length; i += 3)
					{
						drarebex.geom.Vectmatr.vectCopy(nxt, shape, 0, i);
						midLineLen += drarebex.geom.Vectmatr.vectDist3(prv, nxt);
						if (midLineLen > halfPerim)
						{
							drarebex.geom.Vectmatr.vectCopy(s, prv, 0, 0);
							drarebex.geom.Vectmatr.vectCopy(e, nxt, 0, 0);
							return;
						}
						drarebex.geom.Vectmatr.vectCopy(prv, nxt, 0, 0);
					}
				}
			}
		}

		protected internal virtual POLYLINE getEdgePline(ContBase.ContPath geom, Edge edge, bool addPI)
		{
			// A NaN shiftZ tells getEdgeContourPline not to lift the centre point.
			return this.getEdgeContourPline(geom, edge.getContourPath().MainContour, double.NaN, addPI);
		}


		protected internal virtual POLYLINE getEdgeContourPline(ContBase.ContPath geom, ContBase.ContPath edge, double shiftZ, bool addPI)
		{
			// Places the edge profile at the middle of geom, shifted up by shiftZ when it is a
			// number.
			double[] point = getCenterPoint(geom);
			if (!double.IsNaN(shiftZ))
				point[2] += shiftZ; 

			double[] dir = { 0, 0, 1 };

			double[] b = new double[3], e = new double[3];
			getMiddleSegStartEndPoint(geom, b, e);

			// The segment angle is offset by a quarter-turn, and addPI adds a half-turn to face
			// the profile the other way.
			double angl = this.getAbsoluteAngle(b, e) - Math.PI / 2;
			if (addPI)
				angl += Math.PI;

			Tform fm1 = new Tform(), fm2 = new Tform();
			double[] d1 = new double[3];
			fm1.rotate(d1, Math.PI / 2, 0, 0);
			fm2.rotate(d1, 0, 0, angl);
			// Composes a quarter-turn about X with the turn by angl about Z, forward in dir and
			// inverse in inv, with the factors in opposite order.
			Tform.matrMatrix(fm1.dir, fm1.dir, fm2.dir);
			Tform.matrMatrix(fm1.inv, fm2.inv, fm1.inv);
			// The Z axis and the centre point go through the same rotation. The rotated axis
			// becomes the extrusion direction; the rotated point's z becomes the elevation and its
			// x and y shift the profile, as DXF places a polyline in the plane normal to its
			// extrusion at its elevation.
			fm1.tformVector(dir, dir, false);
			fm1.tformVector(point, point, true);
			double pointZElv = point[2];
			point[2] = 0;



			// The shift is applied to a new ContPath built from edge, not to edge itself.
			ContBase.ContPath newGeom = new ContBase.ContPath(edge);
			newGeom.shift(point);

			POLYLINE dxfObject = ConstDXF.DXF_OBJ_CREATOR.createPolyLine(newGeom, true);
			dxfObject.setExtrusionDir(dir[0], dir[1], dir[2]);
			dxfObject.Elevation = pointZElv;

			return dxfObject;
		}


		protected internal virtual System.String createLayerName(int index, System.String boardName)
		{

			// A three-digit index, a dash and the upper-cased transliterated name, cut to 12
			// characters with spaces replaced: index 5 and "Side panel" give "005-SIDE_PAN".
			string name = CyrToLat(boardName);
			string str1 = getNumberString(index, 3);
			name = str1 + '-' + name.ToUpper();
			if (name.Length > 12)
				name = name.Substring(0, 12);

			return changeChar(name, ' ', '_');
		}

		#endregion private methods

		/// <summary>
		/// Both flags default to true; AddMainContour and Add3D expose them.
		/// </summary>
		protected internal bool _addMainContour = true;
		protected internal bool _add3D = true;
	}
}

/*
 * Models one straight saw cut on a board as an infinite line, given by a base point and a unit
 * direction, clipped to the board contour. getStartEnd finds where that line crosses the contour's
 * enlarged bounding box. getIntersectionLines turns those crossings into inside segments against
 * the contour polylines. getLinesInBoardCoordSystem trims the segments by the delta values and
 * stores the resulting length, and createWireObjects draws them as bCAD polylines and groups them.
 * An optional EdgeSlot profile adds offset outer and inner lines. Cuts chain through Next, and the
 * copy constructor, readLoop and writeStraightSawcut follow that chain recursively.
 */
namespace fo
{
	using System;
	using ContBase;
	using drarebex.geom;
	using drarebex.sys;
	using drarebex.util;
	using CyteRel.bCAD4;
	using System.ComponentModel;
	using System.Collections;
	using fo.Edges;
	using System.Collections.Generic;
	/// <summary>
	/// The StraightSawcut class contains the straight saw cut data (on the board).
	/// </summary>
	public class StraightSawcut
	{
		/// <summary>
		/// writeStraightSawcut stores this value under tag 1, and readLoop rejects any record whose
		/// tag 1 value differs from it.
		/// </summary>
		private static int VERSION = 537330693;
		/// <summary>
		/// Either GUID is accepted on read; the second one also makes writeStraightSawcut emit the
		/// delta tags 8–11 and makes createWireObjects draw the two joining lines.
		/// </summary>
		public readonly Guid straightSawCutGuid = StdGuids.BoardStraightSawCutGuid;
		public readonly Guid straightSawCut1Guid = StdGuids.BoardStraightSawCut1Guid;
		private System.String m_name = System.String.Empty;
		/// <summary>
		/// Together with botNorm, values 1 and 2 decide whether the drawn lines are lifted to the
		/// board thickness in createLines and createGeomFormLines.
		/// </summary>
		private int m_boardSide = 1;
		private int m_snapPoint = 3;
		/// <summary>
		/// m_basePoint is any point on the cut line; m_dir is kept normalized by setPlaceParam, and
		/// any nonzero X component makes the cut count as horizontal.
		/// </summary>
		private double[] m_basePoint;
		private double[] m_dir;
		/// <summary>
		/// NaN means no known length; getLinesInBoardCoordSystem and attachStraightSawcut overwrite
		/// it.
		/// </summary>
		private double m_len = System.Double.NaN;
		
		/// <summary>
		/// Trims along the cut: for a horizontal cut _dl raises the start X and _dr lowers the end
		/// X; for a vertical cut _db raises the start Y and _dt lowers the end Y. Example: a cut
		/// clipped from x=0 to x=100 with _dl=5 and _dr=10 becomes 5..90, so its length is 85.
		/// </summary>
		private double _dr;
		private double _dl;
		private double _dt;
		private double _db;
		
		/// <summary>
		/// When null, only the centre line is drawn and getDepth returns NaN.
		/// </summary>
		private EdgeSlot m_geomForm;
		private StraightSawcut m_next;
		
		/// <summary>
		/// The getters return copies of these arrays, so a caller can't change them through the
		/// returned array.
		/// </summary>
		public double[] _startPoint = new double[3];
		public double[] _endPoint = new double[3];
		
		/// <summary>
		/// The default base point (1,0,0) and direction along X make a new cut horizontal.
		/// </summary>
		public StraightSawcut()
		{
			m_name = "StraightSawcut";
			m_basePoint = new double[]{1, 0, 0};
			m_dir = new double[]{1, 0, 0};
		}
		
		/// <summary>
		/// Deep copy; with createList false the copy is a single cut whose Next is null, and with
		/// true the whole chain after sc is copied recursively.
		/// </summary>
		public StraightSawcut(StraightSawcut sc, bool createList)
		{
			// The arrays must exist before setPlaceParam copies into them; setPlaceParam also
			// renormalizes the copied direction.
			m_basePoint = new double[3];
			m_dir = new double[3];
			
			Name = sc.Name;
			BoardSide = sc.BoardSide;
			SnapPoint = sc.SnapPoint;
			
			setPlaceParam(sc.getBasePoint(), sc.getDirrection());
			SawcutLength = sc.SawcutLength;
			
			// The profile is duplicated through Copy, so later changes to the source's profile do
			// not reach the copy.
			GeomForm = sc.GeomForm == null ? null : (EdgeSlot)sc.GeomForm.Copy();
			
			if (createList && sc.m_next != null)
				m_next = new StraightSawcut(sc.m_next, createList);
			else
				m_next = null;
			
			_dr = sc._dr;
			_dl = sc._dl;
			_dt = sc._dt;
			_db = sc._db;
		}
		
		public virtual double[] getStartPoint()
		{
			double[] arr = new double[3];
			arr[0] = _startPoint[0];
			arr[1] = _startPoint[1];
			arr[2] = _startPoint[2];
			return arr;
		}
		
		public virtual double[] getEndPoint()
		{
			double[] arr = new double[3];
			arr[0] = _endPoint[0];
			arr[1] = _endPoint[1];
			arr[2] = _endPoint[2];
			return arr;
		}
		
		/// <summary>Create wire objects for the saw cut
		/// 
		/// </summary>
		/// <param name=
		/// "grID">group id
		/// </param>
		/// <param name=
		/// "bp">base point
		/// </param>
		/// <param name=
		/// "idx">index of this saw cut into the saw cut list
		/// </param>
		/// <param name=
		/// "guid">straight saw cut guid
		/// </param>
		/// <param name=
		/// "color">color for cut lines
		/// </param>
		/// <param name=
		/// "vert">board contour in shifted coord system (zero point == bp)
		/// </param>
		/// <param name=
		/// "t">board thickness
		/// </param>
		/// <param name=
		/// "tf">transformation matrix
		/// </param>
		/// <param name=
		/// "botNorm">if true, the bottom side point nearer to the zero
		/// </param>
		public virtual bool createWireObjects(int grID, double[] bp, int color, double[][] vert, double t, Tform tf, bool botNorm, int idx, Guid guid)
		{
			// Fails, drawing nothing, when the outer contour yields no intersection points for the
			// cut line.
			double[][] cLines = null;
			double[][] extLines = null;
			double[][] intLines = null;
			if (!getLinesInBoardCoordSystem(vert, ref cLines, ref extLines, ref intLines))
				return false;
			
			// n is the last index of the outer lines; the inner lines may have a different number
			// of segments, so their last index is taken separately.
			int n = extLines == null ? -1 : extLines.Length - 1;
			
			Tform tfx = bCAD.getTform();
			bCAD.setTformIdentity();
			
			int iOldColor = bCAD.setColor(color);
			double width = bCAD.setLineWidth(0);
			double scale = bCAD.setLineScale(0.7936507936507937);
			
			// Only the centre lines receive object data, because setObjectData runs before the
			// profile and outer or inner lines are added to wid.
			List<int> wid = new List<int>();
			wid.AddRange(createLines(bp, cLines, t, tf, botNorm, false));
			setObjectData(wid, idx, guid);
			// The profile marks use only the first clipped centre segment.
			if (m_geomForm != null)
				wid.AddRange(createGeomFormLines(bp, cLines[0], t, tf, botNorm));
			
			if (extLines != null)
				wid.AddRange(createLines(bp, extLines, t, tf, botNorm, true));
			if (intLines != null)
				wid.AddRange(createLines(bp, intLines, t, tf, botNorm, true));
			
			// For the extended GUID, f[0] joins the start of the first outer line to the start of
			// the first inner line, and f[1] joins the end of the last outer line to the end of
			// the last inner line.
			if (guid == straightSawCut1Guid && extLines != null && intLines != null)
			{
				double[][] f = new double[][]{new double[6], new double[6]};
				
				Vectmatr.vectCopy(f[0], extLines[0], 0, 0, 3);
				Vectmatr.vectCopy(f[0], intLines[0], 3, 0, 3);
				Vectmatr.vectCopy(f[1], extLines[n], 0, 3, 3);
				Vectmatr.vectCopy(f[1], intLines[intLines.Length - 1], 3, 3, 3);
				
				wid.AddRange(createLines(bp, f, t, tf, botNorm, true));
			}
			
			bCAD.setLineScale(scale);
			bCAD.setLineWidth(width);
			bCAD.setColor(iOldColor);
			bCAD.setTform(tfx);
			
			// Every polyline created above, whatever its kind, goes into one group.
			bCAD.makeGroup(grID, wid);
			return true;
		}
		
		/// <summary>
		/// Only the outer contour vert[0] is used; if the line crosses the box fewer than two
		/// times, start and end keep their previous contents.
		/// </summary>
		public virtual void getEndsInBoardCoordSystem(double[][] vert, double[] start, double[] end)
		{
			getStartEnd(vert[0], m_basePoint, start, end);
		}
		
		/// <summary>Calculates the cut line, the outer and the inner lines of the saw cut
		/// in the board coordinate system, corrected by the delta values.
		/// </summary>
		public virtual bool getLinesInBoardCoordSystem(double[][] vert, ref double[][] cLines, ref double[][] extLines, ref double[][] intLines)
		{
			double[] s = new double[3];
			double[] e = new double[3];
			// A diagonal direction also counts as horizontal here, so its trims are applied to X.
			bool horizontal = m_dir[0] != 0;
			
			// s and e span the enlarged bounding box along m_dir, so the clipping below starts and
			// ends outside the contour.
			getStartEnd(vert[0], m_basePoint, s, e);
			
			// Only the outer contour is used for the centre line; the result holds point pairs
			// sorted by distance from s.
			double[][] lines = getIntersectionLines(new double[][]{vert[0]}, s, e);
			if (lines == null)
			{
				m_len = System.Double.NaN;
				return false;
			}
			
			// Only the first segment is trimmed: index 0 or 1 is its start X or Y, and index 3 or
			// 4 is its end X or Y.
			if (horizontal)
			{
				lines[0][0] += _dl;
				lines[0][3] -= _dr;
			}
			else
			{
				lines[0][1] += _db;
				lines[0][4] -= _dt;
			}
			
			double[] start = new double[]{lines[0][0], lines[0][1], lines[0][2]};
			double[] end = new double[]{lines[0][3], lines[0][4], lines[0][5]};
			// The stored length is measured after trimming.
			m_len = Vectmatr.vectLength(Vectmatr.Vsub(start, end));
			
			cLines = lines;
			
			if (m_geomForm == null)
			{
				extLines = null;
				intLines = null;
				return true;
			}
			// The X values of the profile's first two vertices (indices 0 and 3) become sideways
			// offsets of the base point, giving the outer and inner cut lines.
			double[] form = m_geomForm.getStartEndPointContour().MainContour.getShape();
			
			getStartEnd(vert[0], getBase(form, 0), s, e);
			// Unlike the centre line, these lines are clipped against every contour in vert, so
			// holes can split them.
			extLines = getIntersectionLines(vert, s, e);
			
			getStartEnd(vert[0], getBase(form, 3), s, e);
			intLines = getIntersectionLines(vert, s, e);
			
			if (horizontal)
			{
				extLines[0][0] += _dl;
				extLines[0][3] -= _dr;
				intLines[0][0] += _dl;
				intLines[0][3] -= _dr;
			}
			else
			{
				extLines[0][1] += _db;
				extLines[0][4] -= _dt;
				intLines[0][1] += _db;
				intLines[0][4] -= _dt;
			}
			return true;
		}
		
		/// <summary>Takes length, direction and base point of the saw cut from the given polyline</summary>
		public virtual void attachStraightSawcut(bCAD ctxt, int id, Tform tf)
		{
			try
			{
				XPLINE pline = (XPLINE) WIRE.attach(ctxt, id, XPLINE.attach_body);
				// The polyline body is transformed in place by tf before its first two vertices
				// give the base point and direction, with Z forced to 0.
				ContUtil.tformVector(tf, pline.body, pline.body, false);
				
				double[] bp = new double[]{pline.body[0], pline.body[1], 0};
				double[] dir = new double[]{pline.body[3] - pline.body[0], pline.body[4] - pline.body[1], 0};
				
				double len = Vectmatr.vectLength(dir);
				// The length is replaced only when it differs by more than 0.001, so small
				// rounding keeps the stored value.
				if (!FurUtil.compareDoubles(m_len, len, 0.001))
					m_len = len;
				
				Vectmatr.vectNormal(dir);
				
				// A new direction replaces both direction and base point; with the same direction,
				// the base point is replaced only when the new one is off the current line.
				if (!ContUtil.compareArrays(dir, m_dir))
				{
					Vectmatr.vectCopy(m_dir, dir);
					Vectmatr.vectCopy(m_basePoint, bp);
				}
				else if (!ContUtil.compareArrays(bp, m_basePoint))
				{
					// Unit vector from the new base point to the old one, rounded. A dot product
					// of ±1 with m_dir means the two points share the line, so the old base is
					// kept. Example: m_dir (1,0,0), old base (0,5,0) and new base (10,5,0) give
					// v=(-1,0,0) and d=-1, so the base stays.
					double[] v = Vectmatr.Vsub(m_basePoint, bp);
					Vectmatr.vectNormal(v);
					for (int i = 0; i < 3; i++)
						v[i] = System.Math.Round(v[i], Tolerances.ToleranceDistanceDigit);
					
					double d = Vectmatr.Vdot(m_dir, v);
					if (System.Math.Abs(System.Math.Abs(d) - 1) > 0.001)
						Vectmatr.vectCopy(m_basePoint, bp);
				}
				
				// The base point is flattened to the board plane.
				m_basePoint[2] = 0;
			}
			catch (System.Exception)
			{
			}
		}
		
		/// <summary>
		/// Checks if given straight saw cut is valid for the given board.
		/// Means, that the saw cut line has at least two intersection points
		/// with the board contour.
		/// </summary>
		public virtual bool valid(double[] extBoardCont)
		{
			double[] s = new double[3];
			double[] e = new double[3];
			
			// The success flag is not checked; validity rests on getIntersectionLines finding at
			// least two crossings on the outer contour.
			getStartEnd(extBoardCont, m_basePoint, s, e);
			
			double[][] verts = new double[][]{extBoardCont};
			return getIntersectionLines(verts, s, e) != null;
		}
		
		public System.String Name
		{
			get
			{
				return m_name;
			}
			
			set
			{
				m_name = FurUtil.getString(value);
			}
			
		}
		
		public int BoardSide
		{
			get
			{
				return m_boardSide;
			}
			
			set
			{
				// readLoop assigns m_boardSide directly, without this check.
				if (!BoardSideEnum.valid(value))
					throw new InvalidEnumArgumentException("side", value, typeof(BoardSideEnum));
				m_boardSide = value;
			}
			
		}
		
		public int SnapPoint
		{
			get
			{
				return m_snapPoint;
			}
			
			set
			{
				if (!SawcutSnapEnum.valid(value))
					throw new InvalidEnumArgumentException("val", value, typeof(SawcutSnapEnum));
				m_snapPoint = value;
			}
			
		}
		
		public double DeltaR
		{
			get
			{
				return _dr;
			}
			
			set
			{
				_dr = value;
			}
			
		}
		
		public double DeltaL
		{
			get
			{
				return _dl;
			}
			
			set
			{
				_dl = value;
			}
			
		}
		
		public double DeltaT
		{
			get
			{
				return _dt;
			}
			
			set
			{
				_dt = value;
			}
			
		}
		
		public double DeltaB
		{
			get
			{
				return _db;
			}
			
			set
			{
				_db = value;
			}
			
		}
		
		/// <summary>
		/// Both arrays must be non-null with length 3, otherwise ArgumentException; the stored
		/// direction is normalized.
		/// </summary>
		public virtual void  setPlaceParam(double[] basePoint, double[] dir)
		{
			if (!checkArray(basePoint, 3) || !checkArray(dir, 3))
				throw new System.ArgumentException("Check \"base\" or \"dir\"");
			Vectmatr.vectCopy(m_basePoint, basePoint);
			Vectmatr.vectCopy(m_dir, dir);
			Vectmatr.vectNormal(m_dir);
		}
		
		public virtual double[] getBasePoint()
		{
			double[] point = new double[3];
			point[0] = m_basePoint[0];
			point[1] = m_basePoint[1];
			point[2] = m_basePoint[2];
			return point;
		}
		
		public virtual double[] getDirrection()
		{
			double[] point = new double[3];
			point[0] = m_dir[0];
			point[1] = m_dir[1];
			point[2] = m_dir[2];
			return point;
		}
		
		public double SawcutLength
		{
			get
			{
				return m_len;
			}
			
			set
			{
				// Zero or NaN stores NaN (unknown length); negative or infinite values throw.
				// Example: 0 stores NaN, and -1 throws.
				if (System.Double.IsNaN(value) || value == 0)
				{
					m_len = System.Double.NaN;
					return ;
				}
				if (System.Double.IsInfinity(value) || value < 0)
					throw new System.ArgumentException("Value must be positive or NaN");
				m_len = value;
			}
			
		}
		
		public StraightSawcut Next
		{
			get
			{
				return m_next;
			}
			
			set
			{
				m_next = value;
			}
			
		}
		
		/// <summary>Returns the total number of straight saw cuts in the list.
		/// It is a number of links in the walked list.
		/// </summary>
		public virtual int getStraightSawcutCount()
		{
			// The do-while counts this cut first, so the result is at least 1; the chain must end
			// in null for the loop to finish.
			StraightSawcut sc = this;
			
			int r = 0;
			do
			{
				r++;
				sc = sc.Next;
			}
			while (sc != null);
			
			return r;
		}
		
		public virtual EdgeSlot GeomForm
		{
			get
			{
				return m_geomForm;
			}
			
			set
			{
				m_geomForm = value;
			}
			
		}
		
		public virtual double getDepth()
		{
			if (m_geomForm == null)
				return System.Double.NaN;
			
			return m_geomForm.MinimumBoardThickness;
		}
		
		/// <summary>
		/// Reads a GUID ahead; on an unknown GUID the stream is rewound to its start so the caller
		/// can try another reader.
		/// </summary>
		public virtual bool readStraightSawcut(IDataStream stream)
		{
			bool r = true;
			
			long position = stream.GetPosition();
			
			Guid g = stream.ReadGuid();
			if (g != straightSawCutGuid && g != straightSawCut1Guid)
			{
				stream.SetPosition(position);
				return false;
			}
			
			r = readLoop(stream, position);
			return r;
		}
		
		/// <summary>
		/// Reads tag/value pairs until tag -1. Version mismatch, a wrong array count or an unknown
		/// tag rewinds to the position before the GUID and fails. Tags 8–11 are optional, so a
		/// record without them leaves the deltas unchanged.
		/// </summary>
		private bool readLoop(IDataStream stream, long position)
		{
			int tag;
			while ((tag = stream.ReadInt()) != - 1)
			{
				switch (tag)
				{
					
					case 1: 
						if (stream.ReadInt() != VERSION)
						{
							stream.SetPosition(position);
							return false;
						}
						break;
					
					case 2: 
						m_name = stream.ReadString();
						break;
					
					case 3: 
						m_boardSide = stream.ReadInt();
						break;
					
					case 4: 
						// Tags 4 and 5 carry an element count that must be 3 before the three
						// doubles.
						if (stream.ReadInt() != 3)
						{
							stream.SetPosition(position);
							return false;
						}
						for (int i = 0; i < m_basePoint.Length; i++)
							m_basePoint[i] = stream.ReadDouble();
						break;
					
					case 5: 
						if (stream.ReadInt() != 3)
						{
							stream.SetPosition(position);
							return false;
						}
						for (int i = 0; i < m_dir.Length; i++)
							m_dir[i] = stream.ReadDouble();
						break;
					
					case 6: 
						// Stored as read, without the NaN and zero handling of the SawcutLength
						// setter.
						m_len = stream.ReadDouble();
						break;
					
					case 7: 
						m_snapPoint = stream.ReadInt();
						break;
					
					case 8: 
						_dr = stream.ReadDouble();
						break;
						
					case 9:
						_dl = stream.ReadDouble();
						break;
						
					case 10:
						_dt = stream.ReadDouble();
						break;
						
					case 11:
						_db = stream.ReadDouble();
						break;
					
					case 70: 
						// Tag 70 is followed directly by the profile's own data.
						m_geomForm = (EdgeSlot) new EdgeSlot().getEdgeForParameters();
						m_geomForm.read(stream);
						break;
					
					case 80: 
						// Tag 80 is followed by a complete nested record with its own GUID and -1
						// terminator, read recursively.
						m_next = new StraightSawcut();
						if (!m_next.readStraightSawcut(stream))
							return false;
						break;
					
					default: 
						stream.SetPosition(position);
						return false;
					
				}
			}
			return true;
		}
		
		/// <summary>
		/// Writes the layout readLoop expects: GUID, tagged fields, optional profile (70) and next
		/// cut (80), then -1. The same guid is passed down the chain, so all cuts in it use one
		/// format.
		/// </summary>
		public virtual void  writeStraightSawcut(IDataStream stream, Guid guid)
		{
			stream.WriteGuid(guid);
			SimpleData.writeSimpleData(stream, 1, VERSION);
			SimpleData.writeSimpleData(stream, 2, m_name);
			SimpleData.writeSimpleData(stream, 3, m_boardSide);
			SimpleData.writeSimpleData(stream, 4, m_basePoint);
			SimpleData.writeSimpleData(stream, 5, m_dir);
			SimpleData.writeSimpleData(stream, 6, m_len);
			SimpleData.writeSimpleData(stream, 7, m_snapPoint);
			
			// Delta tags are written only for the extended GUID, so the base format drops the
			// deltas.
			if (guid == straightSawCut1Guid)
			{
				SimpleData.writeSimpleData(stream, 8, _dr);
				SimpleData.writeSimpleData(stream, 9, _dl);
				SimpleData.writeSimpleData(stream, 10, _dt);
				SimpleData.writeSimpleData(stream, 11, _db);
			}
			
			if (m_geomForm != null)
			{
				stream.WriteInt(70);
				m_geomForm.write(stream);
			}
			
			if (m_next != null)
			{
				stream.WriteInt(80);
				m_next.writeStraightSawcut(stream, guid);
			}
			
			stream.WriteInt(- 1);
		}
		
		/// <summary>Object check</summary>
		public  override bool Equals(System.Object obj)
		{
			// Compares name, side, base point, direction, length within a tolerance, profile and
			// the exact delta values; the snap point and Next are not compared.
			if (!(obj is StraightSawcut))
				return false;
			
			StraightSawcut sc = (StraightSawcut) obj;
			
			if (!FurUtil.compareObjects(m_name, sc.m_name))
				return false;
			if (m_boardSide != sc.m_boardSide)
				return false;
			
			if (!ContUtil.compareArrays(m_basePoint, sc.m_basePoint))
				return false;
			if (!ContUtil.compareArrays(m_dir, sc.m_dir))
				return false;
			
			if (!FurUtil.compareDoubles(m_len, sc.m_len, FurnitureObject.tolerance))
				return false;
			
			if (!FurUtil.compareObjects(m_geomForm, sc.m_geomForm))
				return false;
			
			if (_dr != sc._dr) return false;
			if (_dl != sc._dl) return false;
			if (_dt != sc._dt) return false;
			if (_db != sc._db) return false;
			
			return true;
		}
		
		/// <summary>Write an index into the start of the string</summary>
		private void setObjectData(List<int> id, int idx, Guid guid)
		{
			SupportClass.MemoryStream ms = new SupportClass.MemoryStream();
			ms.WriteInt(idx);
			
			// Each object gets the cut index followed by its own position in the list. The stream
			// position is reset to 4, just after idx, before each write. Example: the third line
			// of cut 2 gets (2, 2).
			for (int i = 0; i < id.Count; i++)
			{
				((System.IO.Stream) ms).Position = 4;
				ms.WriteInt(i);
				
				byte[] b = FurUtil.getBytes(ms);
				bCAD.setObjectData(id[i], guid, b);
			}
		}
		
		/// <summary>Create wire objects for the cut lines in given array</summary>
		private int[] createLines(double[] bp, double[][] lines, double t, Tform tf, bool botNorm, bool solid)
		{
			// Lines are lifted to Z = t when botNorm is true with side 1, or false with side 2;
			// otherwise they stay at Z = 0.
			double[] shiftVect = new double[]{0, 0, 0};
			if ((botNorm && m_boardSide == 1) || (!botNorm && m_boardSide == 2))
				shiftVect[2] = t;
			
			int[] r = new int[lines.Length];
			double[] v = new double[6];
			
			// Centre lines use the Center pattern; outer, inner and joining lines are solid.
			bCAD.setLinePattern(solid ? "Solid" : "Center");
			
			for (int i = 0; i < lines.Length; i++)
			{
				// Each line's start and end are shifted by the thickness, transformed by tf and
				// then moved by bp, since the contour coordinates have bp as their zero point.
				Vectmatr.vectCopy(v, lines[i], 0, 0, v.Length);
				ContUtil.shift(v, shiftVect);
				ContUtil.tformVector(tf, v, v, true);
				ContUtil.shift(v, bp);
				r[i] = bCAD.createPLine(v);
			}
			
			return r;
		}
		
		/// <summary>Create wire objects for the saw cut in the plane of the board</summary>
		private int[] createGeomFormLines(double[] bp, double[] cLine, double t, Tform tf, bool botNorm)
		{
			bCAD.setLinePattern("Solid");
			
			// Maps the profile into a vertical section: each vertex's Y goes to Z with its sign
			// flipped, and its Y is cleared.
			double[] part = m_geomForm.getContour().MainContour.getShape();
			
			for (int i = 1; i < part.Length; i += 3)
			{
				part[i + 1] = - part[i];
				part[i] = 0;
			}
			
			// On the lifted side, depth is mirrored from the top face, so Z becomes t - Z.
			if ((botNorm && m_boardSide == 1) || (!botNorm && m_boardSide == 2))
			{
				for (int i = 2; i < part.Length; i += 3)
					part[i] = t - part[i];
			}
			
			// Rotates the section about Z by the cut line's angle from FurUtil.getAbsoluteAngle
			// plus a quarter turn.
			double partAngle = FurUtil.getAbsoluteAngle(cLine[3], cLine[4], cLine[0], cLine[1]);
			
			Tform ptmatrix = new Tform();
			ptmatrix.rotate(new double[]{0, 0, 0}, 0, 0, partAngle + System.Math.PI / 2);
			
			FurUtil.tformVector(ptmatrix, part, false);
			
			double[] v = new double[part.Length];
			double[][] cut = new double[][]{new double[]{cLine[0], cLine[1], cLine[2]}, new double[]{(cLine[0] + cLine[3]) / 2, (cLine[1] + cLine[4]) / 2, (cLine[2] + cLine[5]) / 2}, new double[]{cLine[3], cLine[4], cLine[5]}};
			
			ArrayList r = new ArrayList();
			for (int i = 0; i < cut.Length; i++)
			{
				// The scratch array is refilled from part each time because shift and transform
				// change it in place; three copies are placed at the start, middle and end of the
				// centre line.
				Vectmatr.vectCopy(v, part, 0, 0, part.Length);
				ContUtil.shift(v, cut[i]);
				ContUtil.tformVector(tf, v, v, true);
				ContUtil.shift(v, bp);
				r.Add(bCAD.createPLine(v));
			}
			return (int[]) r.ToArray(typeof(System.Int32));
		}
		
		/// <summary>Check array的length. If null, return false.</summary>
		private bool checkArray(double[] arr, int len)
		{
			if (arr == null)
				return false;
			return arr.Length == len;
		}
		
		/// <summary>Create 4 lines from whole contour</summary>
		private double[][] getBoundLines(double[] vert)
		{
			// Builds the contour's bounding box and enlarges it by 1 on each side in X and Y, as
			// four edges at min Z. Example: a contour spanning 0..100 × 0..50 gives edges around
			// -1..101 × -1..51.
			double[] min = new double[3];
			double[] max = new double[3];
			ContUtil.getVertexBound(vert, min, max);
			
			min[0]--;
			min[1]--;
			max[0]++;
			max[1]++;
			
			double[][] r = new double[4][];
			
			for (int i = 0; i < 4; i++)
			{
				r[i] = new double[6];
			}
			
			r[0][0] = min[0];
			r[0][1] = min[1];
			r[0][2] = min[2];
			r[0][3] = max[0];
			r[0][4] = min[1];
			r[0][5] = min[2];
			
			r[1][0] = max[0];
			r[1][1] = min[1];
			r[1][2] = min[2];
			r[1][3] = max[0];
			r[1][4] = max[1];
			r[1][5] = min[2];
			
			r[2][0] = max[0];
			r[2][1] = max[1];
			r[2][2] = min[2];
			r[2][3] = min[0];
			r[2][4] = max[1];
			r[2][5] = min[2];
			
			r[3][0] = min[0];
			r[3][1] = max[1];
			r[3][2] = min[2];
			r[3][3] = min[0];
			r[3][4] = min[1];
			r[3][5] = min[2];
			
			return r;
		}
		
		/// <summary>Check if point inside line(check point and line).
		/// NOTE: line must be IN THE PLANE (Z == 0) !!!
		/// </summary>
		private bool isPointInside(double[] point, double[] line)
		{
			// Z of the line is ignored; endpoints count as inside, and other points are left to
			// ContUtil.isLeft.
			if (point == null)
				return false;
			
			double[] vs = new double[]{line[0], line[1], 0};
			double[] ve = new double[]{line[3], line[4], 0};
			
			if (ContUtil.compareArrays(vs, point))
				return true;
			if (ContUtil.compareArrays(ve, point))
				return true;
			
			return ContUtil.isLeft(vs, point, ve);
		}
		
		/// <summary>Find and return indices of values with max length</summary>
		private int[] getMaxLenIndices(double[][] points)
		{
			// Checks every pair of non-null points and keeps the farthest pair; with ties, the
			// first pair found wins because of the strict comparison.
			int[] iret = new int[]{- 1, - 1};
			double maxlen = - 1;
			
			for (int i = 0; i < points.Length; i++)
			{
				if (points[i] != null)
				{
					for (int j = i + 1; j < points.Length; j++)
					{
						if (points[j] != null)
						{
							double d = Vectmatr.vectDist3(points[i], points[j]);
							if (d > maxlen)
							{
								maxlen = d;
								iret[0] = i;
								iret[1] = j;
							}
						}
					}
				}
			}
			
			// Null when fewer than two points exist or all points lie within 0.001 of each other,
			// for example two edges hit at the same box corner.
			if (iret[0] == - 1)
				return null;
			if (System.Math.Abs(maxlen) < 0.001)
				return null;
			
			return iret;
		}
		
		/// <summary>get start and end point</summary>
		private bool getStartEnd(double[] extVert, double[] base_Renamed, double[] s, double[] e)
		{
			// Crosses the cut line through base_Renamed, along m_dir, with each bounding box edge,
			// keeps the hits inside their edge, and returns the farthest two oriented along m_dir.
			// Example: a box spanning -1..101 in X, dir (1,0,0) and base y=10 give s=(-1,10) and
			// e=(101,10).
			double[][] cLines = getBoundLines(extVert);
			if (cLines == null)
				return true;
			
			double[][] verts = new double[cLines.Length][];
			for (int i = 0; i < cLines.Length; i++)
				verts[i] = new double[3];
			int numVert = 0;
			// v1 is the cut direction's perpendicular and v2 each edge's perpendicular, both
			// passed to ContUtil.intersection.
			double[] v1 = new double[]{- m_dir[1], m_dir[0]};
			double[] v2 = new double[2];
			double[] v = new double[3];
			
			for (int i = 0; i < cLines.Length; i++)
			{
				v[0] = cLines[i][3] - cLines[i][0];
				v[1] = cLines[i][4] - cLines[i][1];
				Vectmatr.vectNormal(v);
				v2[0] = - v[1];
				v2[1] = v[0];
				verts[i] = ContUtil.intersection(base_Renamed, cLines[i], v1, v2);
				if (!isPointInside(verts[i], cLines[i]))
					verts[i] = null;
				else
					numVert++;
			}
			
			// Fewer than two valid hits means the line misses the board box; s and e are then left
			// untouched.
			if (numVert < 2)
				return false;
			
			int[] ind = getMaxLenIndices(verts);
			if (ind == null)
				return false;
			
			Vectmatr.vectCopy(s, verts[ind[0]]);
			Vectmatr.vectCopy(e, verts[ind[1]]);
			
			Vectmatr.Vsub(v, e, s);
			Vectmatr.vectNormal(v);
			
			// If s→e does not point along m_dir, the two ends are swapped.
			if (System.Math.Abs(Vectmatr.Vdot(v, m_dir) - 1) > 0.001)
			{
				Vectmatr.vectCopy(s, verts[ind[1]]);
				Vectmatr.vectCopy(e, verts[ind[0]]);
			}
			return true;
		}
		
		/// <summary>All intersection points between line s->e and contour line 
		/// in the horizontal plane points from result array are sorted 
		/// by way of start point
		/// </summary>
		private double[] getIntersectionPoints(double[] vert, double[] s, double[] e)
		{
			// Walks the contour edge by edge, taking vertex triples i-3 and i, and skips edges
			// whose 2D bounds do not overlap those of s–e. Points come out in contour order;
			// sortByLen orders them later.
			System.Collections.Generic.List<double> rr = new System.Collections.Generic.List<double>();
			
			double[] min = new double[3];
			double[] max = new double[3];
			
			ContUtil.getLineBound2D(s, e, min, max);
			
			double[] v1 = new double[3];
			double[] v2 = new double[3];
			double[] min2 = new double[3];
			double[] max2 = new double[3];
			
			for (int i = 3; i < vert.Length; i += 3)
			{
				Vectmatr.vectCopy(v1, vert, 0, i - 3);
				Vectmatr.vectCopy(v2, vert, 0, i);
				
				ContUtil.getLineBound2D(v1, v2, min2, max2);
				
				if (ContUtil.isIntersects2D(min, max, min2, max2))
				{
					double[] r = FurUtil.getIntersectionPoint(s, e, v1, v2);
					if (r != null)
					{
						// When more than three values come back, only the first point is kept.
						if (r.Length > 3)
						{
							rr.Add(r[0]);
							rr.Add(r[1]);
							rr.Add(r[2]);
						}
						else
							rr.AddRange(r);
					}
				}
			}
			
			// Fewer than two points on this contour contribute nothing.
			if (rr.Count < 6)
				return null;
			
			return rr.ToArray();
		}
		
		/// <summary>
		/// Sorts the points by distance from s and drops repeats next to each other, such as a
		/// vertex reported by both edges that meet there. Example: distances 80, 20, 20 become 20,
		/// 80.
		/// </summary>
		private double[] sortByLen(List<double> list, double[] s)
		{
			double[] arr = list.ToArray();
			LenAndVertex[] points = new LenAndVertex[arr.Length / 3];
			
			for (int i = 0; i < points.Length; i++)
			{
				points[i] = new LenAndVertex(arr, i * 3, s);
			}
			
			System.Array.Sort(points, new LenAndVertexComparer());
			
			double[] v = new double[3];
			double[] v1 = new double[3];
			
			List<double> rr = new List<double>();
			
			Vectmatr.vectCopy(v, points[0].vertex);
			rr.AddRange(v);
			for (int i = 1; i < points.Length; i++)
			{
				Vectmatr.vectCopy(v1, points[i].vertex);
				if (ContUtil.compareArrays(v, v1))
					continue;
				
				Vectmatr.vectCopy(v, v1);
				rr.AddRange(v);
			}
			
			return rr.ToArray();
		}
		
		/// <summary>All intersection lines between line s->e and contour line 
		/// in the horizontal plane points from result array are sorted 
		/// by way of start point
		/// <p>
		/// NOTE: we can't use ContUtil.getIntersections() function because 
		/// this function puts the intersection point into the 
		/// start and the end of line segment (we need the middle point).
		/// </p>
		/// </summary>
		private double[][] getIntersectionLines(double[][] vert, double[] s, double[] e)
		{
			// Pools the crossings from all contours and sorts them; consecutive pairs then form
			// inside segments. Example: an outer contour crossed at x=0 and 100 with a hole
			// crossed at 40 and 60 sorts to 0, 40, 60, 100, giving segments 0–40 and 60–100.
			System.Collections.Generic.List<double> rr = new System.Collections.Generic.List<double>();
			double[] r;
			
			for (int i = 0; i < vert.Length; i++)
			{
				r = getIntersectionPoints(vert[i], s, e);
				if (r != null)
					rr.AddRange(r);
			}
			
			if (rr.Count == 0)
				return null;
			
			r = sortByLen(rr, s);
			
			// Integer division drops an unpaired last point.
			double[][] s1 = new double[r.Length / 6][];
			for (int i = 0; i < r.Length / 6; i++)
				s1[i] = new double[6];
			
			for (int i = 0; i < s1.Length; i++)
			{
				Vectmatr.vectCopy(s1[i], r, 0, i * 6, 6);
			}
			
			return s1;
		}
		
		/// <summary>
		/// Moves the base point by vert[idx] along the left perpendicular (-dir.y, dir.x), and adds
		/// m_dir[2] to Z. Example: dir (1,0,0) and an offset of 4 move the base by (0,4,0).
		/// </summary>
		private double[] getBase(double[] vert, int idx)
		{
			double[] v = new double[3];
			v[0] = - vert[idx] * m_dir[1];
			v[1] = vert[idx] * m_dir[0];
			v[2] = m_dir[2];
			
			double[] r = Vectmatr.Vsum(m_basePoint, v);
			return r;
		}
		
		/// <summary>
		/// Pairs a copy of one point with its distance from the reference point, for sorting.
		/// </summary>
		public class LenAndVertex
		{
			internal double[] vertex;
			internal double len;
			
			internal LenAndVertex(double[] arr, int idx, double[] from)
			{
				vertex = new double[]{arr[idx], arr[idx + 1], arr[idx + 2]};
				len = Vectmatr.vectDist3(from, vertex);
			}
		}
		
		/// <summary>
		/// Orders points by ascending distance; equal distances compare as 0.
		/// </summary>
		public class LenAndVertexComparer:System.Collections.IComparer
		{
			public virtual int Compare(System.Object x, System.Object y)
			{
				LenAndVertex a = (LenAndVertex) x;
				LenAndVertex b = (LenAndVertex) y;
				
				if (a.len > b.len)
					return 1;
				if (a.len < b.len)
					return - 1;
				return 0;
			}
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}

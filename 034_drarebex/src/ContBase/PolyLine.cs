/// <summary>
/// Polyline (or spline) contour item
/// </summary>
using System;
using CyteRel.bCAD4;
using drarebex.sys;
using drarebex.geom;
using drarebex.util;
using System.Collections.Generic;

namespace ContBase {
	/// <summary>
	/// Polyline contour item whose body is the vertex list of an XPLINE, or its shape when the
	/// spline mode bit is set. m_type becomes 2 when the first and last vertices coincide within
	/// 0.001, and 0 otherwise.
	/// </summary>
	public class PolyLine : ContItem {

		public PolyLine() {
            ObjID = -1;
        }

		/// <summary>
		/// Copies the body into a new array without running init again. The copy refers to the same
		/// AttachedObject.
		/// </summary>
		public PolyLine(PolyLine pline) {
			m_ZeroZ = pline.m_ZeroZ;
			m_first = Vectmatr.vect3Copy(pline.m_first);
			m_last = Vectmatr.vect3Copy(pline.m_last);
			m_body = new double[pline.m_body.Length];
			Vectmatr.vectCopy(m_body, pline.m_body, 0, 0, m_body.Length);
			m_type = pline.m_type;
			ObjID = pline.ObjID;
			AttachedObject = pline.AttachedObject;
		}

		/// <summary>
		/// Loads drawing object objID as an XPLINE. When tf is given, it transforms the body and,
		/// for splines, the shape in place before init picks one of them. Any other wire type
		/// raises ArgumentException, and a body rejected by init raises IllegalContourException.
		/// </summary>
		public PolyLine(bCAD ctxt, int objID, Tform tf, bool ZeroZ) {
			m_ZeroZ = ZeroZ;
			m_type = 0;
			WIRE wire = WIRE.attach(ctxt, objID, XPLINE.attach_body|WIRE.attach_shape);
			if (wire is XPLINE) {
				XPLINE xpline = (XPLINE)wire;
				if (tf != null) {
					ContUtil.tformVector(tf, xpline.body, xpline.body, false);
					if ((xpline.mode & XPLINE.pln_splin) > 0)
						ContUtil.tformVector(tf, xpline.shape, xpline.shape, false);
				}
				init(xpline);
			}
			else
				throw new ArgumentException();
			if (m_body == null) 
				throw new IllegalContourException();
			ObjID=objID;
		}

		public PolyLine(XPLINE xpline) {
			init(xpline);
			if (m_body == null) 
				throw new IllegalContourException();
			ObjID=xpline.serialNumber;
		}

		public PolyLine(double[] body) {
			init(body);
		}

		/// <summary>
		/// Keeps the caller's array as the body without copying it. Zeroing z therefore writes into
		/// that array, unless prepare later replaces it.
		/// </summary>
		public virtual void init(double[] body) {
			m_body = body;
			init();
            if (m_body == null)
                throw new IllegalContourException();
    		ObjID = -1;
		}

		private void init(XPLINE xpline) {
			_lineWidth = xpline.line_width;
			if ((xpline.mode & XPLINE.pln_splin) > 0) {
				init(xpline.shape);
			}
			else {
				init(xpline.body);
			}
		}

		/// <summary>
		/// Normalises and validates m_body; a lone vertex is accepted as is, with no end points and
		/// the type left unchanged.
		/// </summary>
		private void init() {
			if (m_body == null)
				return;
			if (m_body.Length == 3)
				return;
			if (m_ZeroZ)
				for (int i = 2; i < m_body.Length; i += 3)
					m_body[i] = 0;			
			m_first = new double[3];
			m_last = new double[3];
			Vectmatr.vectCopy(m_first, m_body);
			Vectmatr.vectCopy(m_last, m_body, 0, m_body.Length - 3);
			// The body counts as closed when its end points match within 0.001, which becomes type
			// 2 in m_type.
			bool closed = ContUtil.compareVert(m_first, m_last, 0.001);
			m_type = closed ? 2 : 0;
			// A closed body needs at least three vertices (nine values), so a closed body of two
			// identical points is rejected.
			if (m_body.Length < 9) {         
				if (closed)
	                throw new IllegalContourException();
			}
			// prepare runs only for open bodies with at least three vertices, or closed ones with
			// at least four. A closed triangle (12 values) is checked, but a single open segment
			// is not.
			int offset = ((m_type & 2) > 0) ? 9 : 6;
			if (m_body.Length > offset)
				prepare();
            // prepare sets m_body to null for a rejected shape, and that case surfaces here as
            // IllegalContourException.
            if (m_body == null)
                throw new IllegalContourException();
		}

		public override ContItem copy() {
			return new PolyLine(this);
		}
	
		/// <summary>
		/// Copies the body and its end points but does not run init, so type, z-flattening and
		/// validation are left untouched.
		/// </summary>
		public virtual void setShape(double[] body) {
			m_body = new double[body.Length];
			Vectmatr.vectCopy(m_body, body, 0, 0, body.Length);
			m_first = new double[3];
			m_last = new double[3];
			Vectmatr.vectCopy(m_first, m_body);
			Vectmatr.vectCopy(m_last, m_body, 0, m_body.Length - 3);
		}

		public override double[] getShape() {
			double[] shape = new double[m_body.Length];
			Vectmatr.vectCopy(shape, m_body, 0, 0, m_body.Length);
			return shape;
		}
	
		public override double[] getVisibleShape() {
			return getShape();
		}

		/// <summary>
		/// Reads a block framed by the tags 20000 and −20000, with the block length after the
		/// opening tag. Tag 20001 carries the type, and tag 20002 a count followed by that many
		/// doubles. A missing opening tag rewinds the stream and returns false.
		/// </summary>
		public override bool readItem(IDataStream ms) {
			long startPos = ms.GetPosition();
			if (ms.ReadInt()!=20000) {
				ms.SetPosition(startPos);
				return false;
			}
			long itemLen=ms.ReadLong();
			int tag;
			while ((tag = ms.ReadInt()) != -20000) {
				switch (tag) {
					case 20001:
						m_type=ms.ReadInt();
						break;
					case 20002:
						int K = ms.ReadInt();
						m_body = ms.ReadDoubles(K);
						break;
					default :
						// With itemLen counted as in writeItem, startPos + itemLen − 4 is where
						// the closing tag sits, so an unknown tag ends the loop.
						ms.SetPosition(startPos + itemLen - 4);
						break;
				}
				
			}
			// The end points are rebuilt from the body read, but init is not run, so the body is
			// not validated.
			m_first = new double[3];
			m_last = new double[3];
			Vectmatr.vectCopy(m_first, m_body);
			Vectmatr.vectCopy(m_last, m_body, 0, m_body.Length - 3);    
			return true;
		}
		
		public override void writeItem(IDataStream ms) {	
			// The length covers the whole block from the opening tag: 28 bytes of header and the
			// two tagged ints, 8 bytes per double, and 4 bytes for the closing tag. A two-vertex
			// body (6 doubles) gives 80.
			long itemLen = 28 + m_body.Length * 8 + 4;
			ms.WriteInt(20000);
			ms.WriteLong(itemLen);
			SimpleData.writeSimpleData(ms, 20001, m_type);
			SimpleData.writeSimpleData(ms, 20002, m_body.Length);
			ms.WriteDoubles(m_body);
			ms.WriteInt(-20000);
		}
		
		public override int draw(bCAD ctxt, double[] bp) {
			return(draw(bp));
		}
		
		/// <summary>
		/// Draws a copy shifted by bp, leaving m_body as it is. Returns the new object's number
		/// from createPLine, or −1 when there is no body.
		/// </summary>
		public override int draw(double[] bp) {
			if (m_body != null) {
				double[] new_body = new double[m_body.Length];
				double[] point = new double[3];
				for (int i = 0; i < m_body.Length; i += 3) {
					Vectmatr.vectCopy(point, m_body, 0, i);
					point = Vectmatr.Vsum(point, bp);
					Vectmatr.vectCopy(new_body, point, i, 0);
				}
				return bCAD.createPLine(new_body);
			}
			return -1;
		}
	
		public override void shift(double[] shift) {
			if (m_body != null) {
				double[] point = new double[3];
				for (int i=0; i < m_body.Length; i += 3) {
					Vectmatr.vectCopy(point, m_body, 0, i);
					point = Vectmatr.Vsum(point, shift);
					Vectmatr.vectCopy(m_body, point, i, 0);
				}
			}
			// The two-argument Vsum returns an array, so the end points are replaced by the
			// shifted results.
			if (m_first != null) m_first = Vectmatr.Vsum(m_first, shift);
			if (m_last != null) m_last = Vectmatr.Vsum(m_last, shift);
		}

		public override double[] getReferencesPoints() {
			return getShape();
		}

		/// <summary>
		/// A body that fails validation is logged and yields null instead of an exception.
		/// </summary>
		public override ContItem createItem(double[] refP) {
			PolyLine pLine = null;
			try {
				pLine = new PolyLine(refP);
			}
			catch (Exception e) {
                baseDir.traceErrorMessage(e);
				pLine = null;
			}
			return pLine;
		}
	
		/// <summary>
		/// Joins the raw triples to the front or back of the body without validation or a type
		/// update. m_first and m_last must already exist, because they are overwritten in place.
		/// </summary>
		protected internal virtual void addVertex(double[] vert, bool end) {
			List<double> lst = new List<double>(m_body.Length + vert.Length);
			if (end) {
				lst.AddRange(m_body);
				lst.AddRange(vert);
			}
			else {
				lst.AddRange(vert);
				lst.AddRange(m_body);
			}
			m_body = lst.ToArray();
			Vectmatr.vectCopy(m_first, m_body);
			Vectmatr.vectCopy(m_last, m_body, 0, m_body.Length - 3);
		}
		
		/// <summary>
		/// Dot product of the vectors end1 − begin1 and end2 − begin2.
		/// </summary>
		private double getUpScalarMul(double[] begin1, double[] end1, double[] begin2, double[] end2) {
			double sum = 0;
			for (int i = 0; i < 3; i++) {
				sum += (end1[i]-begin1[i])*(end2[i]-begin2[i]);
			}
			return sum;
		}
		
		/// <summary>
		/// Cosines of the angles at begin1 and at end1 between the rays to the second segment's
		/// ends. A cosine of −1 puts that endpoint strictly between begin2 and end2. NaN comes from
		/// a zero length, meaning the endpoint coincides with one of the other ends. Both cosines
		/// at +1 means both endpoints lie outside the second segment on the same side.
		/// </summary>
		private bool haveInside(double[] begin1, double[] end1, double[] begin2, double[] end2) {
			double aLen = getLen(begin1, begin2);
			double bLen = getLen(begin1, end2);
			double cLen = getLen(end1, begin2);
			double dLen = getLen(end1, end2);
			double cos1 = getUpScalarMul(begin1, begin2, begin1, end2) / (aLen * bLen);
			double cos2 = getUpScalarMul(end1, begin2, end1, end2) / (cLen * dLen);
			if (Double.IsNaN(cos1)) 
				return (Double.IsNaN(cos2)) || Math.Abs(cos2 + 1) < 1e-07;
			if (Double.IsNaN(cos2)) 
				return (Math.Abs(cos1 + 1) < 1e-07);
			if (((1 - cos1) < 1e-07) &&
				((1 - cos2) < 1e-07)) 
				return false;
			return isInside(cos1, cos2);
		}

		private bool isInside(double cos1, double cos2) {
			return (Math.Abs(cos1 + 1) < 1e-07) || (Math.Abs(cos2 + 1) < 1e-07);
		}

		/// <summary>
		/// True when either segment is shorter than 0.001, or when their directions differ from
		/// |cos| = 1 by at most 1e-7 and haveInside reports an overlap.
		/// </summary>
		private bool isOneLine(double[] begin1, double[] end1, double[] begin2, double[] end2) {
			double aLen = getLen(begin1, end1);
			double bLen = getLen(begin2, end2);
			if (Math.Abs(aLen) < 0.001 || Math.Abs(bLen) < 0.001)
				return true;
			double cos = getUpScalarMul(begin1, end1, begin2, end2) / (aLen * bLen);
			if (Math.Abs(Math.Abs(cos) - 1) > 1e-07)
				return false;
			return haveInside(begin1, end1, begin2, end2);
		}

		/// <summary>
		/// Compares every non-adjacent pair of segments (j starts at i+2). Pairs sharing an
		/// endpoint within 0.001 are skipped, which includes the first and last segments of a
		/// closed body. A bounding-box test runs before the exact intersection test.
		/// </summary>
		private bool selfIntersects(Segment[] seg) {
			int size = seg.Length;
			for (int i = 0; i < size; i++) {
				double[] begin1 = seg[i].getStartVertex().getCoord();
				double[] end1 = seg[i].getEndVertex().getCoord();
				for (int j = i + 2; j < size; j++) {
					double[] begin2 = seg[j].getStartVertex().getCoord();
					double[] end2 = seg[j].getEndVertex().getCoord();
					if (!ContUtil.compareVert(begin1, begin2, 0.001) && !ContUtil.compareVert(begin1, end2, 0.001) && 
					    !ContUtil.compareVert(end1, begin2, 0.001) && !ContUtil.compareVert(end1, end2, 0.001) && 
					    ContUtil.isRectIntersect(seg[i].getLow(), seg[i].getHigh(), seg[j].getLow(), seg[j].getHigh()) &&
					    ContUtil.intersects(begin1, end1, begin2, end2)) 
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Compares each segment with every other segment, including its neighbours, for zero
		/// length or overlap along one line.
		/// </summary>
		private bool haveOneLines(List<Vertex> vert) {
			int size = vert.Count - 1;
			for (int i = 0; i < size; i++) {
				double[] begin1 = (vert[i]).m_coord;
				double[] end1 = (vert[i + 1]).m_coord;
				for (int j = 0; j != i; j++) {
					double[] begin2 = (vert[j]).m_coord;
					double[] end2 = (vert[j + 1]).m_coord;
					if (isOneLine(begin1, end1, begin2, end2))
						return true;
				}
				for (int j = i + 1; j < size; j++) 	{
					double[] begin2 = (vert[j]).m_coord;
					double[] end2 = (vert[j + 1]).m_coord;
					if (isOneLine(begin1, end1, begin2, end2))
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Keeps a vertex only when it differs by more than 0.001 from the last vertex kept. This
		/// removes consecutive repeats, while the matching end of a closed body is kept.
		/// </summary>
		private List<Vertex> removeEqualsVert() {
			List<Vertex> verts = new List<Vertex>();
			double[] firstCoord = new double[3];
			double[] coord = new double[3];
			Vectmatr.vectCopy(firstCoord, m_body);
			Vertex v = new Vertex(firstCoord);
			verts.Add(v);
			for (int i = 3; i < m_body.Length; i += 3) {
				Vectmatr.vectCopy(coord, m_body, 0, i);
				if (!ContUtil.compareVert(coord, firstCoord, 0.001)) {
					Vectmatr.vectCopy(firstCoord, coord);
					v = new Vertex(firstCoord);
					verts.Add(v);
				}
			}
			return verts;
		}

		/// <summary>
		/// Links n vertices into n−1 segments, each sharing its Vertex with the next segment.
		/// </summary>
		private Segment[] createPlineSegments(List<Vertex> vert) {
			Segment[] segs = new Segment[vert.Count - 1];
			Vertex v1 = (vert[0]);
			for (int i = 0; i < segs.Length; i++) {
				Vertex v2 = (Vertex)vert[i + 1];
				segs[i] = new Segment(v1, v2);
				v1 = v2;
			}
			return segs;
		}

		/// <summary>
		/// Sets m_body to null for a self-intersecting or overlapping body so that init rejects it.
		/// Otherwise it rebuilds the body without the removed repeats.
		/// </summary>
		private void prepare() {
		
			if (!_USE_PREPARE) return;
			
			List<Vertex> verts = removeEqualsVert();
			Segment[] pSegs = createPlineSegments(verts);
			if (selfIntersects(pSegs)) {
				m_body = null;
				return;
			}
			if (haveOneLines(verts)) {
				m_body = null;
				return;
			}
			if (verts.Count * 3 != m_body.Length) {
				m_body = new double[verts.Count * 3];
				for (int i = 0; i < verts.Count; i++) {
					Vectmatr.vectCopy(m_body, ((Vertex)verts[i]).getCoord(), i * 3, 0);
				}
			}
		}

		/// <summary>
		/// Vector from the neighbouring vertex towards the chosen end point, pointing outwards
		/// along the curve; it is not normalised.
		/// </summary>
		public override double[] tangent(bool begin) {
			double[] tan;
			if (begin)
				tan = Vectmatr.Vsub(this.FirstPoint, getPoint(1));
			else
				tan = Vectmatr.Vsub(this.LastPoint, getPoint(getPointsNumber() - 2));
			return tan;
		}
		
		/// <summary>
		/// Unit direction from vertex to the neighbour sign·3 values away (−1 for the previous
		/// vertex, +1 for the next). Beyond either end of the body, the default direction is used
		/// instead.
		/// </summary>
		private void getLineDir(double[] res, double[] defDir, double[] vertex, 
			int idx, int sign) {
			int testIdx = idx + sign * 3;
			if (testIdx >= 0 && testIdx+3 <= m_body.Length) {
				double[] testVert = new double[3];
				Vectmatr.vectCopy(testVert, m_body, 0, testIdx);
				Vectmatr.Vsub(res, testVert, vertex);
			}
			else 
				Vectmatr.vectCopy(res, defDir);
			Vectmatr.vectNormal(res);	
		}

		/// <summary>
		/// Each new vertex lies where the bisector at the original vertex crosses the adjacent edge
		/// shifted sideways by val. When getCrossPoint finds the lines near parallel, the method
		/// returns null right away. The result is built while the static _USE_PREPARE is false, so
		/// it skips the intersection checks; the flag is then set back to true.
		/// </summary>
		public override ContItem offset(double val, double[] sTangent, double[] eTangent, bool clockWise, ref bool ok) {
			//1 get all vertexes
			List<double> vertexes = new List<double>();
			double[] baseVertex = new double[3];
			double[] prevVertex = new double[3];
			double[] nextVertex = new double[3];
			double[] baseDir = new double[3];
			double[] nextDir = new double[3];
			for (int i = 0; i < m_body.Length; i += 3) {
				Vectmatr.vectCopy(baseVertex, m_body, 0, i);
				getLineDir(baseDir, sTangent, baseVertex, i, -1);
				getLineDir(nextDir, eTangent, baseVertex, i, 1);
				int nextIdx = i + 3;
				int prevIdx = i;
				// The last vertex has no following edge, so the edge ending at it is shifted
				// instead.
				if (nextIdx + 3 > m_body.Length) {
					nextIdx = i;
					prevIdx = i - 3;
				}
				Vectmatr.vectCopy(nextVertex, m_body, 0, nextIdx);
				Vectmatr.vectCopy(prevVertex, m_body, 0, prevIdx);
				
				// At either end, the caller's start or end tangent stands in for the missing
				// neighbour direction.
				double[] bisLine = getBisectorLine(baseVertex, nextDir, baseDir);
				double[] parLine = getParallelLine(prevVertex, nextVertex, val, clockWise);
				double[] cPoint = getCrossPoint(bisLine, parLine);
				if (cPoint == null) return null;
				vertexes.AddRange(cPoint);
			}
			PolyLine pLine;
			try {
				_USE_PREPARE = false;
				double[] body = vertexes.ToArray();
				pLine = new PolyLine(body);
			}
			catch (Exception e) {
                drarebex.sys.baseDir.traceErrorMessage(e);
				pLine = null;
			}
			ok = (pLine!= null);
			_USE_PREPARE = true;
			return pLine;
		}

		/// <summary>
		/// Subtracts edge lengths from fromBeg until the remainder falls below 0.0001. It returns
		/// that edge's ends in s and e, and the distance into the edge in len[0]. Example: edges of
		/// length 3 and 4 with fromBeg 5 give 5−3 = 2, then 2−4 = −2, so len is 2 on the second
		/// edge.
		/// </summary>
		private void getSegment(double fromBeg, double[] s, double[] e, double[] len) {
			double[] vect = new double[3];
			double d = 0;
			for (int i = 3; i < m_body.Length; i += 3) {
				Vectmatr.vectCopy(s, m_body, 0, i - 3);
				Vectmatr.vectCopy(e, m_body, 0, i);
				Vectmatr.Vsub(vect, s, e);
				d = Vectmatr.vectLength(vect);
				fromBeg -= d;
				if ((fromBeg < 0) || fromBeg < 0.0001) {
					len[0] = fromBeg + d;
					return;
				}
			}
			len[0] = d;
		}
		
		/// <summary>
		/// res is placed len along the edge from its start. dir receives the unit normal turned
		/// −90° when clockWise and +90° otherwise.
		/// </summary>
		public override void getPoint(double fromBeg, bool clockWise, double[] res, double[] dir) {
			double[] begin = new double[3];
			double[] end = new double[3];
			double[] len = new double[1];
			getSegment(fromBeg, begin, end, len);
			double[] perpDir = Vectmatr.Vsub(end, begin);
			Vectmatr.vectNormal(perpDir);
			double[] perp;
			if (clockWise) perp = rotateVector(perpDir, -Math.PI / 2);
			else perp = rotateVector(perpDir, Math.PI / 2);
			Vectmatr.vectMulconst(perpDir, len[0]);
			Vectmatr.Vsum(res, perpDir, begin);
			Vectmatr.vectCopy(dir, perp);
		}
		
		/// <summary>
		/// Measures every edge with ContUtil.getDistance and passes a square of side 10 centred on
		/// p as corners; NaN results are skipped. The closest edge is returned as a new two-vertex
		/// PolyLine. When no edge qualifies, dist is set to NaN and null is returned.
		/// </summary>
		protected internal override ContItem getNearestSegment(double[] p, ref double dist) {
			double[] begin = new double[3];
			double[] end = new double[3];
			double[] cornerP1 = { p[0] - 5, p[1] - 5, p[2] };
			double[] cornerP2 = { p[0] + 5, p[1] + 5, p[2] };
			double minDist = Double.MaxValue;
			int minI = -1;
			for (int i = 3; i < m_body.Length; i += 3) {
				Vectmatr.vectCopy(begin, m_body, 0, i - 3);
				Vectmatr.vectCopy(end, m_body, 0, i);
				double d = ContUtil.getDistance(p, begin, end, p, p, cornerP1, cornerP2);
				if (!Double.IsNaN(d) && d < minDist) {
					minDist = d;
					minI = i;
				}
			}
			ContItem newCI = null;
			if (minI == -1) dist = Double.NaN;
			else {
				double[] newBody = new double[6];
				Vectmatr.vectCopy(newBody, m_body, 0, minI - 3);
				Vectmatr.vectCopy(newBody, m_body, 3, minI);
				try {
					newCI = new PolyLine(newBody);
					dist = minDist;
				}
				catch (Exception) {
					newCI = null;
					dist = Double.NaN;
				}
			}
			return newCI;
		}
		
		public override double getPerimeter() {
			return ContUtil.getPerimeter(m_body);
		}
		
		public override void scale(double[] base_ptr, double scale) {
			scaleBody(base_ptr, scale);
		}

		/// <summary>
		/// Transforms every vertex and both end points in place, then clears the cached bounds.
		/// </summary>
		public override void transform(Tform tf) {
			double[] point = new double[3];
			for (int i = 0; i < m_body.Length; i += 3) {
				Vectmatr.vectCopy(point, m_body, 0, i);
				tf.tformVector(point, point, false);
				Vectmatr.vectCopy(m_body, point, i, 0);
			}
			if (m_first != null) tf.tformVector(m_first, m_first, false);
			if (m_last != null) tf.tformVector(m_last, m_last, false);
			m_low_bound = null;
			m_high_bound = null;
		}
		
		public override void mirrorX(double[] base_ptr) {
			mirrorBodyX(base_ptr);
		}

		/// <summary>
		/// Equal when the other object is a PolyLine with the same number of values, and every
		/// vertex matches within 0.001 either in the same order or in reverse. A reversed copy
		/// therefore compares equal.
		/// </summary>
		public override bool Equals(object item) {
			PolyLine other;
			bool result = false;
			if (item != null && item is PolyLine)
				other = (PolyLine)item;
			else
				return result;
			if (m_body.Length != other.m_body.Length) return result;
			double[] vert1 = new double[3];
			double[] vert2 = new double[3];
			result = true;
			for (int i = 0; i < m_body.Length; i += 3) {
				Vectmatr.vectCopy(vert1, m_body, 0, i);
				Vectmatr.vectCopy(vert2, other.m_body, 0, i);
				if (!ContUtil.compareVert(vert1, vert2, 0.001)) {
					result = false;
					break;
				}
			}
			if (!result) {
				result = true;
				for (int i = 0; i < m_body.Length; i += 3) {
					Vectmatr.vectCopy(vert1, m_body, 0, i);
					Vectmatr.vectCopy(vert2, other.m_body, 0, m_body.Length - (3 + i));
					if (!ContUtil.compareVert(vert1, vert2, 0.001)) {
						result = false;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the body array itself rather than a copy like getShape, so callers can change
		/// the item through it.
		/// </summary>
		public override double[] getBasePoints() {
			return m_body;
		}		

		public override int GetHashCode() {
			return base.GetHashCode();
		}
		/// <summary>
		/// Shared by every instance. While it is false, prepare returns at once; only offset clears
		/// it.
		/// </summary>
		private static bool _USE_PREPARE = true;
	}
}

/*
 * Abstract base for contour items that store their geometry as a flat array of x,y,z triples in
 * m_body, with separate copies of the end points in m_first and m_last. It provides shared point
 * operations: mirroring about a vertical line, uniform scaling about a base point, distance and
 * polar angle. It also provides 2D line helpers that write a line as coefficients a,b,c of
 * a·x+b·y+c=0 and intersect two such lines. Subclasses fill the body, and these helpers read and
 * modify it in place. Shape access, serialization, drawing, offsetting and transforms are left
 * abstract for each concrete item.
 */
using System;
using CyteRel.bCAD4;
using drarebex.geom;
using drarebex.util;
namespace ContBase {
	public abstract class ContItem {	
		/// <summary>
		/// Bit of ContItemType that marks a closed item (a full circle or ellipse), as IContConst_Fields.COMPLETE.
		/// </summary>
		public const int contCOMPLETE = IContConst_Fields.COMPLETE;
		/// <summary>
		/// Caller-owned payload exposed only through AttachedObject; nothing in the class reads it.
		/// </summary>
		private object m_attachedObj;
		/// <summary>
		/// PolyLine reads this while initialising and, when it is true, sets every z coordinate of
		/// the body to 0.
		/// </summary>
		internal bool m_ZeroZ = true;

	  	/// <summary>
	  	/// Starts at -1; PolyLine keeps -1 for items built from raw coordinates and stores the
	  	/// drawing object's number otherwise.
	  	/// </summary>
	  	int m_objID = -1;
		protected internal int m_type;
		/// <summary>
		/// m_body holds every vertex as consecutive triples, while m_first and m_last are separate
		/// three-element arrays. Any code that changes the body must therefore update them as well.
		/// </summary>
		protected internal double[] m_first, m_last, m_body;
		protected internal double _lineWidth;
		protected internal MarkerList m_markerList;
		protected internal double m_angleDelta3D;
		/// <summary>
		/// Bounding box written by getObjectBound. transform resets both arrays to null, and
		/// getObjectBound recomputes them from the body on every call.
		/// </summary>
		protected internal double[] m_low_bound, m_high_bound;
		/// <summary>
		/// Starts with type 2, the value PolyLine uses for a closed body, and an empty marker list.
		/// </summary>
		protected internal ContItem() { m_type = 2; m_markerList = new MarkerList();}
	
		/// <summary>
		/// Changes only x, reflecting it about the line x = base_ptr[0]. With base 5, a point at x
		/// 8 moves to x 2; y and z stay as they are.
		/// </summary>
		protected internal virtual void mirrorPointX(double[] point, double[] base_ptr) {
			point[0] = 2 * base_ptr[0]-point[0];
		}
	
		/// <summary>
		/// Copies each triple into a scratch point so the overridable mirrorPointX can act on it.
		/// The end-point arrays are separate from the body and need their own call.
		/// </summary>
		protected internal virtual void mirrorBodyX(double[] base_ptr) {
			if (m_body == null) return;
			int num = m_body.Length / 3;
			double[] point = new double[3];
			for (int i = 0; i < num; i++) {
				Vectmatr.vectCopy(point, m_body, 0, i * 3);
				mirrorPointX(point, base_ptr);
				Vectmatr.vectCopy(m_body, point, i * 3, 0);
			}
			if (m_first != null)	mirrorPointX(m_first, base_ptr);
			if (m_last != null) mirrorPointX(m_last, base_ptr);
		}
		
		/// <summary>
		/// Computes p' = base + scale·(p − base). For example, base (1,1,0), point (3,1,0) and
		/// scale 2 give (5,1,0).
		/// </summary>
		protected internal virtual void scalePoint(double[] point, double[] base_ptr, double scale) {
			double[] tmp = Vectmatr.Vsub(point, base_ptr);
			Vectmatr.vectMulconst(tmp, scale);
			tmp = Vectmatr.Vsum(tmp, base_ptr);
			Vectmatr.vectCopy(point, tmp);
		}
	
		/// <summary>
		/// Same per-triple walk as mirrorBodyX, with scalePoint applied to the body and to both
		/// end-point arrays.
		/// </summary>
		protected internal virtual void scaleBody(double[] base_ptr, double scale) {
			if (m_body == null) return;
			int K = m_body.Length / 3;
			double[] point = new double[3];
			for (int i = 0; i < K; i++) {
				Vectmatr.vectCopy(point, m_body, 0, i * 3);
				scalePoint(point, base_ptr, scale);
				Vectmatr.vectCopy(m_body, point, i * 3, 0);
			}
			if (m_first != null) scalePoint(m_first, base_ptr, scale);
			if (m_last != null) scalePoint(m_last, base_ptr, scale);
		}

		protected internal virtual double getLen(double[] begin, double[] end) {
			double x = end[0]-begin[0];
			double y = end[1]-begin[1];
			double z = end[2]-begin[2];
			return Math.Sqrt(x * x + y * y + z * z);
		}

		/// <summary>
		/// Returns the angle in radians, from 0 up to 2π, of the vector from the end point to the
		/// begin point, measured from +x. acos only covers 0..π, so a negative y component flips
		/// the angle into the lower half. Example: begin (0,-1) and end (0,0) give the vector
		/// (0,-1), acos gives π/2, and since y &lt; 0 the result is 3π/2.
		/// </summary>
		protected internal virtual double getAbsoluteAngle(double x_b, double y_b, double x_e, double y_e) {
			double[] hor_ptr = { x_b-x_e, y_b-y_e };
			double cat1=hor_ptr[0];
			double cat2=hor_ptr[1];
			double hyp=Math.Sqrt(cat1 * cat1 + cat2 * cat2);
			double cos_f=cat1 / hyp;
			double angle=Math.Acos(cos_f);
			if (cat2 < 0) angle = 2 * Math.PI-angle;
			return angle;
		}
		
		/// <summary>
		/// Builds a·x + b·y + c = 0 through point, using the normal (dir.y, −dir.x). For example,
		/// point (0,1) with dir (1,0) gives (0, −1, 1), which is the line y = 1. Only x and y are
		/// used.
		/// </summary>
		protected internal double[] getLineParam(double[] point, double[] dir) {
			double[] coef = new double[3];
			coef[0] = dir[1];
			coef[1] = -dir[0];
			coef[2] = dir[0]*point[1]-dir[1]*point[0];
			return coef;
		}
		
		/// <summary>
		/// Solves both lines by Cramer's rule. A determinant below 0.01 in magnitude counts as
		/// parallel and returns null, so short direction vectors can also trigger null. The
		/// crossing point is placed at z = 0.
		/// </summary>
		protected internal double[] getCrossPoint(double[] l1, double[] l2) {
            double det = l1[0] * l2[1] - l2[0] * l1[1];
            if (Math.Abs(det) < 0.01) return null;
			double[] cPoint = { (l1[1] * l2[2] - l2[1]  * l1[2]) / det,
					                (l1[2] * l2[0] - l2[2]  * l1[0]) / det, 0 };
			return cPoint;
		}

		/// <summary>
		/// Rotates counter-clockwise in the xy-plane by angle radians and sets z to 0.
		/// </summary>
		protected internal virtual double[] rotateVector(double[] v, double angle) {
            double[] res = { v[0], v[1], v[2] };
			double cos = Math.Cos(angle);
			double sin = Math.Sin(angle);
			res[0] = v[0] * cos-v[1] * sin;
			res[1] = v[0] * sin + v[1] * cos;
			res[2] = 0;
			return res;
		}

		/// <summary>
		/// signedAngle returns degrees, which are converted to radians here. Turning dir1 by half
		/// the signed angle towards dir2 gives the bisector direction through vertex.
		/// </summary>
		protected internal virtual double[] getBisectorLine(double[] vertex, double[] dir1, double[] dir2) {
			double angle = 
				ContUtil.signedAngle(ContUtil.BASE, dir1, dir2) * (Math.PI / 180);
			double[] dir = rotateVector(dir1, angle/2);
			return (getLineParam(vertex, dir));
		}

		/// <summary>
		/// Shifts the line through start and end sideways by offset. The unit direction is turned
		/// −90° when clockWise and +90° otherwise. Example: start (0,0), end (1,0), offset 2 and
		/// clockWise false give the line y = 2.
		/// </summary>
		protected internal virtual double[] getParallelLine(double[] start, double[] end, double offset, bool clockWise) {
			double[] dir = Vectmatr.Vsub(end, start);
			Vectmatr.vectNormal(dir);
			double[] r;
			if (clockWise)  
				r = rotateVector(dir, -Math.PI / 2);
			else 
				r = rotateVector(dir, Math.PI / 2);
			Vectmatr.vectMulconst(r, offset);
			double[] newStart = { start[0]+r[0], start[1]+r[1], 0 };
			double[] line = getLineParam(newStart, dir);
			return line;
		}

		public double[] FirstPoint {
			get {return m_first;}			
		}
		
		public double[] LastPoint {
			get {return m_last;}			
		}

		public virtual int ContItemType {
			get {return m_type;}			
		}
		
		/// <summary>
		/// The vertex count is the body length divided by three, or 0 when there is no body.
		/// </summary>
		public virtual int getPointsNumber() {
			if (m_body != null) return m_body.Length / 3;
			return 0;
		}

		/// <summary>
		/// Returns a new three-element array holding the vertex, or null when index is at or past
		/// the vertex count.
		/// </summary>
		public virtual double[] getPoint(int index) {
			if (m_body == null) return null;
			if (index >= m_body.Length / 3) return null;
			double[] point = new double[3];
			Vectmatr.vectCopy(point, m_body, 0, index * 3);
			return point;
		}
		
		/// <summary>
		/// Reverses the order of the triples in place by swapping each one with its mirror from the
		/// end. end = Length/6*3 covers half the triples: with 15 values end is 6, triples 0 and 1
		/// swap with 4 and 3, and the middle triple stays put.
		/// </summary>
		public static void changeDirection(double[] vert) {
			double[] tmp = new double[3];
			int end = vert.Length / 6 * 3;
			for (int i = 0; i < end; i += 3) {
				//copy one part to tmp
				int index = vert.Length-i-3;
				Vectmatr.vectCopy(tmp, vert, 0, index);
				Vectmatr.vectCopy(vert, vert, index, i);
				Vectmatr.vectCopy(vert, tmp, i, 0);
			}
		}

		public virtual int getObjectID() {return m_objID;}
		
        public int ObjID
        {
            get { return m_objID; }
            set { m_objID = value; }
        }
		
		/// <summary>
		/// Asks getShape for a body when none is set, then computes the box from the body and
		/// copies it into the caller's three-element low and high arrays.
		/// </summary>
		public virtual void getObjectBound(double[] low, double[] high) {
			if (m_low_bound == null || m_high_bound == null) {
				m_low_bound = new double[3];
				m_high_bound = new double[3];
			}
			if (m_body== null) m_body = getShape();
			ContUtil.getVertexBound(m_body, m_low_bound, m_high_bound);
			Vectmatr.vectCopy(low, m_low_bound);
			Vectmatr.vectCopy(high, m_high_bound);
		}
	
		/// <summary>
		/// getShape supplies the vertex triples; getObjectBound falls back on it when m_body is
		/// null.
		/// </summary>
		public abstract double[] getShape();
		public abstract double[] getVisibleShape();
		public abstract bool readItem(IDataStream ms);
		public abstract void writeItem(IDataStream ms);
		public abstract void shift(double[] shift);
		public abstract int draw(double[] bp);
		public abstract int draw(bCAD ctxt, double[] bp);
		public abstract ContItem copy();

		/// <summary>
		/// NaN, infinite, zero and negative values are ignored, so the previous step is kept.
		/// </summary>
		public virtual void setpAngleDelta3D(double angleDelta3D) {
			if (Double.IsNaN(angleDelta3D) || Double.IsInfinity(angleDelta3D) || angleDelta3D <= 0) 
				return;
			else 
				m_angleDelta3D= angleDelta3D;
		}
		
		public virtual double getAngleDelta3D() {return m_angleDelta3D;}

		public virtual object AttachedObject {
			get {return m_attachedObj;}
			set {m_attachedObj=value;}
		}

		public abstract double[] tangent(bool begin);
		public abstract double getPerimeter();
		public abstract double[] getReferencesPoints();
		public abstract ContItem createItem(double[] refP);
		public abstract void transform(Tform tf);
		public abstract void scale(double[] base_ptr, double scale);
		public abstract void mirrorX(double[] base_ptr);
		public abstract ContItem offset(double val, double[] sTangent, double[] eTangent, bool clockWise, ref bool ok);
		public abstract void getPoint(double fromBeg, bool clockWise, double[] res, double[] dir);
		protected internal abstract ContItem getNearestSegment(double[] p, ref double dist);
	
		public abstract double[] getBasePoints();
	}
}

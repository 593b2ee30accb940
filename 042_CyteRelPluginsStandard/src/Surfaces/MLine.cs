using System;
using CVector = Geometry.CVector;
using drarebex.geom.g3D;

namespace CyteRel.Plugins.Standard.Surfaces
{
	/// <summary>
	/// Class covers group of curve manipulating algorithms.
	/// It needed to support series curve operations.
	/// </summary>
	public class MLine : System.ICloneable
	{
		/// <summary>
		/// Direction constants for walking vertex indices: +1 moves toward the last vertex, -1
		/// toward the first.
		/// </summary>
		public const int forward_dir = 1;
		public const int backward_dir = -1;

		// states that this curve is planed curve
		protected internal int is_plane_curve=-1; // -1 status uncknown

		///<summary>Dimension of all MLine lists</summary>
		protected internal int _dim;

		/// <summary>
		/// Points of internaly stored MLine list.
		/// </summary>
		protected internal CVector[] points;

		/// <summary>
		/// Curve length
		/// </summary>
		protected internal double[] length;

		/// <summary>
		/// Bounding box for defined list of points.
		/// </summary>
		protected internal CVector[] bound;

		/// <summary>
		/// Base point for narrowed MLines.
		/// </summary>
		protected internal CVector base_Renamed;
		
		/// <summary>
		/// Always _dim - 1 once points are allocated. Any code that resizes points must update both
		/// fields together.
		/// </summary>
		protected internal int last;
		protected internal bool closed;
		protected internal bool chain;

		/// <summary>
		/// Allocate all this class dependent objects
		///needed by each parameter constructor below
		///and set _dim via param
		/// </summary>
		/// <param name="d">Argument that would become
		/// _dim member via call AllocMem() method by parameterized constructors</param>
		private void AllocMem(int d)
		{
			// Sets _dim and last together. With d = 0, last becomes -1 and any access through last
			// or points[0] fails.
			last = (_dim =d) -1;
			this.points = new CVector[d];
			this.length = null;
		}
		
		

		/// <summary>
		/// Create new CVector[] by splitting coords to tripplets of values
		/// </summary>
		/// <param name="coords"></param>
		private void  CreateGeometry(System.Double[] coords)
		{
			int i, pa;
			if (coords == null || coords.Length == 0)
			{
				throw new System.ArgumentNullException("coords");
			}
			// Whole triplets only: 10 values give 3 points, and the trailing value is ignored.
			AllocMem(coords.Length / 3);
			for (i = 0, pa = 0; i < _dim; ++i, pa += 3)
			{
				points[i] = new CVector(coords, pa);
			}
		}
		
		/// <summary>
		/// Create new CVector[] trying to resolve start of list as it closer to {bp} point -
		/// first one or last one ones.
		/// </summary>
		/// <param name="coords"></param>
		/// <param name="start_with">X,Y,Z array representing point where modifying curve thinks
		/// it start.</param>
		private void CreateGeometry(System.Double[] coords, double[] start_with)
		{
			
			int i, pa; CVector frp;
			
			if (coords == null || coords.Length == 0)
			{
				throw new System.ArgumentNullException("coords");
			}
			
			CVector f	= new CVector(coords, 0);
			CVector s;
			int l		= coords.Length;
			s			= new CVector(coords, l - 3);
			frp			= new CVector(start_with);
			// f and s are read from the raw coords before allocation, so the first and last
			// triplets decide the direction.
			AllocMem(coords.Length/3);
			// GetMLineDirection returns 0 or l-3 here. 0 walks forward by 3, and l-3 walks
			// backward through the triplets. With 12 values, a start point nearer the end reads
			// offsets 9, 6, 3, 0. A coords length that is not a multiple of 3 makes the backward
			// walk read misaligned values.
			pa = GetMLineDirection(f,s,frp,0,l-3);
			int dir = pa == 0?3: (-3);
			for (i = 0; i < _dim; ++i, pa += dir)
			{
				points[i] = new CVector(coords[pa], coords[pa+1], coords[pa+2]) ;
			}
		}
        /// <summary>
        /// Empty constructor
        /// </summary>
        public MLine()
        {
        }
        /// <summary>
        /// Create MLine, but make no spatial setup, only allocate space
        /// </summary>
        /// <param name="d"></param>
        public MLine(int d)
        {
            this.AllocMem(d);
            for (int i = 0; i < _dim; )
            {
                this.points[i++] = new CVector();
            }
        }
		/// <summary>
		/// Initialize MLine as fully representative MLine.
		/// It splits whole coords array by triplets of values forming CVectors 
		/// </summary>
		/// <param name="coords"></param>
		public MLine(System.Double[] coords)
		{
			int i, pa;
			if (coords == null || coords.Length == 0)
			{
				throw new System.ArgumentNullException("coords");
			}
			AllocMem(coords.Length / 3);
			for (i = 0, pa = 0; i < _dim; ++i, pa += 3)
			{
				points[i] = new CVector(coords, pa);
			}
			// The closed flag comes from whether the first and last points are equal, not from any
			// caller setting.
			CheckClosed();

		}
		
		/// <summary>
		/// Initialize MLine with {pCnt} copies of the point given by {point} array
		/// </summary>
		/// <param name="point"></param>
		/// <param name="pCnt"></param>
		public MLine(System.Double[] point, int pCnt)
		{
			// Every vertex is an independent copy of the same point, so a later InitVertex on one
			// index leaves the others unchanged.
			AllocMem(pCnt);
			for (int i = 0, pa = 0; i < _dim; ++i, pa += 3)
			{
				points[i] = new CVector(point);
			}
		}
		
		/// <summary>
		/// Initialize MLine with given points,
		/// also make correct resolution for closed curve
		/// </summary>
		/// <param name="pts"></param>
		public MLine(CVector[] pts)
		{
			AllocMem(pts.Length);
			for (int i = 0; i < pts.Length; ++i)
			{
				this.points[i] = new CVector(pts[i]);
			}
			CheckClosed();
		}
		
		/// <summary>
		/// Init by copy, copy is deep
		/// </summary>
		/// <param name="cp"></param>
		public MLine(MLine cp)
		{
			AllocMem(cp._dim);
			for (int i = 0; i < _dim; ++i)
				points[i] = new CVector(cp.points[i]);
			CheckClosed();
		}
		
		/// <summary>
		/// Create new CVector[] trying to resolve start of list as it closer to {bp} point -
		/// first one or last one ones.
		/// </summary>
		/// <param name="coords"></param>
		/// <param name="start_with">X,Y,Z array representing point where modifying curve thinks
		/// it start.</param>
		public MLine(double[] coords, double[] start_with)
		{
			CreateGeometry(coords, start_with);
			CheckClosed();
		}
		
		
		/// <summary>
		/// Create new class instance trying to resolve start of list as it closer to {bp} point -
		/// first one or last one ones
		/// </summary>
		/// <param name="coords"></param>
		public MLine(double[] coords, CVector  bsp)
		{
			CreateGeometry(coords, bsp.Source);
			CheckClosed();
		}
		
		/// <summary>
		/// Creates curve by copying from parent MLine.
		/// start point is determined via whether {bsp} is closer to 0 or _dim - 1.
		/// </summary>
		/// <param name="coords"></param>
		public MLine(MLine from, CVector bsp)
		{
			AllocMem(from._dim);
			
			// This runs before this.last is used, and AllocMem has already set last equal to
			// from.last. The copy is therefore either in order or fully reversed, whichever end is
			// nearer bsp.
			int fp	= from.GetMLineDirection(from.GetVertex(0), from.GetVertex(last), bsp, 0, last);
			int dir	= (fp == 0?1:-1);
			for (int i = 0; i < _dim; ++i)
			{
				points[i] = from.CloneVertex(fp);
				fp += dir;
			}
		}
		
		public object Clone()
		{
			return new MLine(this);
		}
		
		/// <summary>
		/// An existing vertex is reused with ReInit when the sizes match. When they differ,
		/// AllocMem leaves null slots, which are filled with new copies.
		/// </summary>
		public void  CopyPoints(MLine from)
		{
			if (_dim != from._dim)
			{
				AllocMem(from._dim);
			}
			closed = from.closed;
			chain = from.chain;
			is_plane_curve = from.is_plane_curve;
			for (int i = 0; i < _dim; ++i)
				if (this.points[i] == null)
					this.points[i] = new CVector(from.points[i]);
				else
					this.points[i].ReInit(from.points[i]);

			// A null base on from is copied as null.
			if (from.base_Renamed == null)
				this.base_Renamed = null;
			else if (this.base_Renamed == null)
				this.base_Renamed = new CVector(from.base_Renamed);
			else
				this.base_Renamed.ReInit(from.base_Renamed);
		}
		
		/// <summary>
		/// Make this MLine closed from opened one:
		/// Copy existing points to wector array, then close this MLine
		/// with bp, then re-order points to set bp at near start of curve
		/// </summary>
		/// <param name="bp"></param>
		/// <param name="add"></param>
		public void  CloseMLine(CVector bp, bool add, int new_dim, bool new_dim_as_lenght)
		{
			int mInd = 0, i;
			// Finds the vertex nearest bp (the first on ties), replaces it with bp, and rotates
			// the array so bp becomes index 0 before resampling.
			double minLen = CVector.Len(points[0], bp);
			for (i = 0; i < _dim; ++i)
			{
				double dist = CVector.Len(points[i], bp);
				if (dist < minLen)
				{
					mInd = i;
					minLen = dist;
				}
			}
			points[mInd] = new CVector(bp);
			ReCreate(mInd, 1);
			// CreateGeometry replaces points with a new spline, so the vertex count follows
			// new_dim rather than the old _dim.
			CreateGeometry(SplineMath.MakeSpline(this.CloneVertices(), new_dim, new_dim_as_lenght));
			closed = true;
		}
		
		/// <summary>
		/// create new curve by magic algorimth for as is set of points
		/// </summary>
		/// <param name="coords"></param>
		/// <param name="c_point_cnt"></param>
		/// <param name="cnt_as_lenght"></param>
		/// <param name="start_point"></param>
		/// <returns></returns>
		public static MLine GetCurveAp(double[] coords, double c_point_cnt, bool cnt_as_lenght, double[] start_point)
		{
			return new MLine(SplineMath.MakeSpline(coords, c_point_cnt, cnt_as_lenght), start_point);
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="coords"></param>
		/// <param name="c_point_cnt"></param>
		/// <param name="cnt_as_lenght"></param>
		/// <param name="start_point"></param>
		/// <returns></returns>
		public static MLine GetCurveAp(double[] coords, double c_point_cnt, bool cnt_as_lenght, CVector start_point)
		{
			return new MLine(SplineMath.MakeSpline(coords, c_point_cnt, cnt_as_lenght), start_point._vect);
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="coords"></param>
		/// <param name="c_point_cnt"></param>
		/// <param name="cnt_as_lenght"></param>
		/// <returns></returns>
		public static MLine GetCurveAp(System.Double[] coords, double c_point_cnt, bool cnt_as_lenght)
		{
			return new MLine(SplineMath.MakeSpline(coords, c_point_cnt, cnt_as_lenght));
		}

        public virtual void ChangeLineAp(double c_point_cnt, bool cnt_as_len)
        {
            this.CreateGeometry(SplineMath.MakeSpline(this.CloneVertices(), c_point_cnt, cnt_as_len));
        }

        /// <summary>
        ///  walk between first and second MLine and create in-between curve
        /// </summary>
        /// <param name="i_value"></param>
        /// <returns></returns>
        public static MLine Interpolate(MLine f, MLine s, double i_value)
        {
            MLine returnValue = new MLine(f._dim);
            for (int i = 0; i < f._dim; ++i)
            {
                returnValue.InitVertex(
                    CVector.Interpolate(f.GetVertex(i), s.GetVertex(i), i_value), i);
            }
            returnValue.chain = f.chain;
            return returnValue;
        }

        public static void Interpolate(MLine f, MLine s, double i_value, MLine toFill)
        {
            for (int i = 0; i < f._dim; ++i)
            {
                toFill.InitVertex(
                    CVector.Interpolate(f.GetVertex(i), s.GetVertex(i), i_value), i);
            }
            toFill.chain = f.chain;
        }

		/// <summary>
		/// identR and identL are trimmed in steps of 10 points per unit from the right and left
		/// ends of a 1000-step resample. For example, identR = 0.5 skips 5 points, which is 15
		/// values.
		/// </summary>
		public static MLine CreateIdentUnit(double[] from, double identR, double identL, int unit_dim)
		{
			int l;
			int r = (int) (10*identR);
			int f = (int) (10 * identL);
			r *= 3; f *= 3;
			double[] ret = SplineMath.MakeSpline(from, 1000, false);
			l = ret.Length - r - f;
			// When the trims consume the whole spline, a single point is kept and repeated
			// unit_dim times.
			double[] tmp = (l != 0)?new double[l] : new double[3];
			// This pulls r back by one point when it equals ret.Length, so the one-point copy
			// below stays in range.
			r = r == ret.Length?(r - 3):r;
			for (int i = 0; i < tmp.Length; ++i)
				tmp[i] = ret[r + i];
			return (l != 0)?GetCurveAp(tmp, unit_dim, false):new MLine(tmp, unit_dim);
		}
		
		/// <summary>
		/// Shake structure of MLine by re-positioning itens in CVector[],
		/// start position is determined by {wpos}, step between items is defined by {dir}
		/// </summary>
		/// <param name="wpos"></param>
		/// <param name="dir"></param>
		public void  ReCreate(int wpos, int dir)
		{
			// Negative dir is allowed. The index wraps once around _dim, so |dir| * i must stay
			// below 2 * _dim. For example, with _dim 5, wpos 3 and dir 1, the order becomes 3, 4,
			// 0, 1, 2.
			int i, tp;
			CVector[] tmp = new CVector[_dim];
			for (i = 0; i < _dim; ++i)
			{
				tp = wpos + (i * dir);
				if (tp < 0) tp += _dim;
				if (tp >= _dim) tp -= _dim;
				tmp[i] = new CVector(points[tp]);
			}
			points = tmp;
			CheckClosed();
		}
		
		/// <summary>
		/// Position all vectors in this curve so they can represent
		/// curve relative to it base.
		/// By default, srt. value of MLine base vector is 0,
		/// we subtract base vector from each veertex to mooving the projection
		/// of this curve near the dot{0,0,0}.
		/// this transformation  set chain status wariable to true.
		/// </summary>
		public void  MakeChained()
		{
            // The base is a copy of the first vertex, so after subtraction points[0] becomes zero
            // and stays usable as the offset.
            this.base_Renamed = new CVector(this.points[0]);
            for (int i = 0; i < this._dim; ++i)
            {
                // This must not run twice without UnChain in between, because the base would then
                // be subtracted a second time.
                this.points[i].Subtract(base_Renamed);
            }
			chain = true;
		}
		
		/// <summary>
		/// Convert this curve from Chained format to point-to-point
		/// format.
		/// </summary>
		public void  UnChain()
		{
			for (int i = 0; i < _dim; ++i)
			{
				// This expects base_Renamed to be set by MakeChained, InitBase or CopyPoints.
				// Otherwise a null base is passed to Add.
				points[i].Add(this.base_Renamed);
			}
			chain = false;
		}
		
		/// <summary>
		/// This only records the base and the flag. The points are not shifted, so they are treated
		/// as already relative to b.
		/// </summary>
		public void  InitBase(CVector b)
		{
			if (base_Renamed == null)
			{
				this.base_Renamed = new CVector(b);
			}
			else
			{
				this.base_Renamed.ReInit(b);
			}
			chain = true;
		}
		/// <summary>
		/// This overwrites existing slots starting at sPoint and does not grow the array. It
		/// returns the next free index so calls can be chained.
		/// </summary>
		public int Append(MLine a, int sPoint)
		{
			int pos = sPoint;
			for (int i = 0; i < a._dim; ++i)
			{
				InitVertex(a.GetVertex(i), pos);
				++pos;
			}
			return sPoint + a._dim;
		}
		
		public void  InitVertex(double X, double Y, double Z, int pos)
		{
			points[pos].ReInit(X, Y, Z);
		}
		
		public void  InitVertex(CVector val, int pos)
		{
			points[pos].ReInit(val);
		}
		
		public void  InitVertex(double[] pnt, int pos)
		{
			points[pos].ReInit(pnt);
		}

      
		
		protected internal bool CheckClosed()
		{
			// Exact equality of the ends, as decided by CVector.IsEqual. A curve that ends near
			// its start without matching stays open.
			closed = points[0].IsEqual(points[last]);
			return closed;
		}
		
		/// <summary>
		/// Only walks the indices. is_plane_curve is never set here, so IsPlaneCurve keeps seeing
		/// -1.
		/// </summary>
		protected internal void CheckIsPlaneCurve()
		{
			int a = 1;

            for (int i = 0; i < this._dim; ++i)
            {
                a = GetNextIndex(a, 1);
            }
		}
		
		/// <summary>
		/// On an open curve, stepping past either end stays clamped at that end. On a closed curve,
		/// it wraps between 0 and last.
		/// </summary>
		private int GetNextIndex(int from, int dir)
		{
			if (dir == 1) // goes right from  - "foward direction"
			{
				if (closed && from == last) return 0;
				return (from == last) ? from : from + 1;
			}
			else        // goes left from left to right - "backward direction"
			{
				if (closed && from == 0) return last;
				return (from == 0) ? from : from - 1;
			}
		}
		
		private void  Lenght()
		{
			int i; CVector tmp;
			double[] _x, _y, _z;
			_x = new double[_dim]; _y = new double[_dim]; _z = new double[_dim];
			for (i = 0; i < _dim; ++i)
			{
				tmp = CloneVertex(i);
				_x[i] = tmp._vect[0];
				_y[i] = tmp._vect[1];
				_z[i] = tmp._vect[2];
			}
			// Cumulative lengths, read by GetLength as length[_dim - 1] for the total and
			// length[seg] for a prefix. The cache is cleared when points are reallocated, moved
			// or scaled.
			length = SplineMath.mth_long(_x, _y, _z);
		}
		
		public void  Move(CVector shift)
		{
			for (int i = 0; i < _dim; ++i)
			{
				points[i].Add(shift);
			}
			length = null;
		}
		
		/// <summary>
		/// The single value is handed to the CVector constructor, and the shift comes from that
		/// constructor's result.
		/// </summary>
		public void  Move(double v)
		{
			Move(new CVector(v));
		}

        public void Move(double mx, double my, double mz)
        {
            Move(new CVector(mx, my, mz));
        }
		
		public void  Move(double[] v)
		{
			Move(new CVector(v));
		}
		
		public void  Scale(double scale)
		{
			Scale(new CVector(scale));
		}
		
		public void  Scale(double[] scale)
		{
			Scale(new CVector(scale));
		}
		
		public void  Scale(double sx, double sy, double sz)
		{
			Scale(new CVector(sx, sy, sz));
		}
		
		/// <summary>
		/// Scale this curve using scale multiplication by vector {scale_vec}
		/// </summary>
		/// <param name="scale_vec"></param>
		public void Scale(CVector scale_vec)
		{
			for (int i = 0; i < _dim; ++i)
			{
                points[i].ScaleByVector(scale_vec);
			}
			length = null;
		}
		
		/// <summary>
		/// Stretch MLine along arbitrary direction
		/// </summary>
		/// <param name="along_to"></param>
		/// <param name="len_x"></param>
		public void  Stretch(CVector along_to, double len_x)
		{
			double m_srt;
			CVector t_axis = new CVector(along_to);
			CVector t_prn = new CVector();
			CVector hl_pkt = new CVector();
			
			// Each point is split into its part along the unit axis and the rest. Only the axial
			// part is multiplied by len_x. For example, with axis X and len_x 2, (3, 1, 0) becomes
			// (6, 1, 0).
			t_axis.Normalize();
			
			for (int i = 0; i < _dim; ++i)
			{
				m_srt = points[i].MultScalar(t_axis);
				t_prn.ReInit(t_axis);
				t_prn.Mult(m_srt);
				hl_pkt = CVector.Subtract(points[i], t_prn);
				t_prn.Mult(len_x);
				points[i].ReInit(t_prn);
				points[i].Add(hl_pkt);
			}
		}
		
		/// <summary>
		/// Rotate this MLine by given angle along global skeleton axis
		/// that defined by two points extracted from {axis} argument.
		///
		/// So:
		/// - axis.getStartVertex() used as start of rotation axis 
		/// - axis.getEndVertex() - end of rotation axis.
		/// </summary>
		/// <param name="axis"></param>
		/// <param name="angle"></param>
		/// <param name="inverse"></param>
		public void Rotate(Segment_3d axis, double angle, bool inverse)
		{
			Rotate(axis.getStartVertex(), axis.getEndVertex(), angle, inverse);
		}
		
		/// <summary>
		/// Rotate this MLine by given angle along hand-made axis
		/// that defined by given start {s_axis} end end vertices {e_axis}.
		/// Operation completed as reverce transformation:
		/// 1) Means that Z-axis is placed along given vertices 
		/// 2) This Z-axis translated to it base coordinates
		/// 3) Where transformation matrix initialized with given angle and normalized axis
		/// via Rodrigez rotation matrix - rotate(...)
		/// 4) Vectors this MLine translated to new defined coordinates
		/// in base Z-axis coordinate.
		/// 
		/// Opposite to Rotate(Segment_3d axis, double angle, bool inverse) method 
		/// where rotation axis defined as global structure 
		/// and can be transformed to one defined by {axis} as Segment_3d.
		/// </summary>
		/// <param name="s_axis"></param>
		/// <param name="e_axis"></param>
		/// <param name="angle"></param>
		/// <param name="inverse"></param>
		public void Rotate(CVector s_axis, CVector e_axis, double angle, bool inverse)
		{
			CyteRel.bCAD4.Tform m = new CyteRel.bCAD4.Tform();
			m.rotate(s_axis.Source, e_axis.Source, angle);
			// The matrix is built regardless, but points move only for angles whose size is above
			// 1e-07, either way round. A zero angle leaves the curve unchanged.
			if (System.Math.Abs(angle) > 1e-07)
			{
				for (int i = 0; i < _dim; ++i)
				{
					m.tformVector(points[i].Source, points[i].Source, inverse);
				}
			}
		}


        /// <summary>
        /// Calculate rotaion axis from two direction vectors and call rotation over it with
        /// given values.
        /// </summary>
        /// <param name="f_rep"></param>
        /// <param name="s_rep"></param>
        /// <param name="inverse"></param>
        public void Rotate(CVector f_rep, CVector s_rep, bool inverse)
        {
            // Zero-length direction vectors leave the curve unchanged.
            if (f_rep.IsEqual(0) || s_rep.IsEqual(0)) return;
            // invert reps, bcz we need axis to rotte one into another
            Rotate(CVector.getDefinedRotation(s_rep, f_rep), inverse);
        }
		
		/// <summary>
		/// Dispatcher for direct resolution of rotation
		/// around axis going from {axis} to origin.
		/// </summary>
		/// <param name="axis"></param>
		/// <param name="angle"></param>
		/// <param name="inverse"></param>
		public void Rotate(CVector axis, double angle, bool inverse)
		{
			if ((axis.IsEqual(0))) return;
			// The axis runs from the given point to the origin.
			Rotate(axis, new CVector(), angle, inverse);
		}
		
		/// <summary>
		/// Rotate this MLine with given matrix
		/// </summary>
		/// <param name="rot"></param>
		/// <param name="inverse"></param>
		public void Rotate(CyteRel.bCAD4.Tform rot, bool inverse)
		{
			for (int i = 0; i < _dim; ++i)
			{
				rot.tformVector(points[i]._vect, points[i]._vect, inverse);
			}
		}
		
		
		public void  SetChained()
		{
			chain = true;
		}
		
		/// <summary>
		/// get closed status
		/// </summary>
		/// <returns></returns>
		public bool  IsClosed()
		{
			return closed;
		}
		
		/// <summary>
		/// get chain status
		/// </summary>
		/// <returns></returns>
		public bool  IsChain()
		{
			return chain;
		}
		
		public int  GetLastIndex()
		{
			return last;
		}

		/// <summary>
		/// Get information about list size.
		/// </summary>
		/// <returns></returns>
		public int  GetDim()
		{
			return _dim;
		}
		
		public double  GetLength()
		{
			// Computed lazily on first use.
			if (length == null)
				Lenght();
			return length[_dim - 1];
		}

        /// <summary>
        /// Get length of spline from 0 to {seg} index.
        /// </summary>
        /// <param name="seg"></param>
        /// <returns></returns>
		public double GetLength(int seg)
		{
			if (length == null)
				Lenght();
			return length[seg];
		}
		/// <summary>
		/// Get vertex from Global CSK evan if flag <see>CyteRel.Plugins.Standard.Surfaces.MLine.chain</see>
		/// has {true} value.
		/// </summary>
		/// <param name="pos"></param>
		/// <returns></returns>
		public CVector GetWCSVertex(int pos)
		{
			if (chain == false)
			{
				return new CVector(points[pos]);
			}
			else
			{
                // This returns a new vector in both branches, so callers may modify the result.
                return CVector.Add(base_Renamed, points[pos]);
			}
		}
		
		public CVector[] GetVertices()
		{
			// This returns the internal array. Changing its elements changes this curve.
			return this.points;
		}
		
		public CVector GetVertex(int pos)
		{
			return points[pos];
		}
		
		public double[] GetVertexCoords(int pos)
		{
			return points[pos]._vect;
		}
		public void CopyCoords(int pos, double[] into) 
		{
			into[0] = points[pos]._vect[0];
            into[1] = points[pos]._vect[1];
            into[2] = points[pos]._vect[2];
		}

        public void CopyCoords(int pos, double[] into, int shift)
        {
            into[shift] = points[pos]._vect[0];
            into[shift + 1] = points[pos]._vect[1];
            into[shift + 2] = points[pos]._vect[2];
        }

		/// <summary>
		/// Make new point container and copy vertexes coordinates to it, so return points array
		/// coordinates writable
		/// </summary>
		/// <returns></returns>
		public double[] CloneVertices()
		{
			return CloneVertices(0, _dim);
		}
		
		/// <summary>
		/// Make new point container and copy vertexes coordinates to it, so return points array
		/// coordinates writable
		/// </summary>
		/// <returns></returns>
		public double[] CloneVertices(int from, int to)
		{
			// The range is half-open: from is included and to is excluded. Three values are
			// written per vertex.
			double[] tmp = new double[(to - from) * 3];
			int j = from; 
            for (int i = 0; j < to; ++j, i += 3)
			{
				tmp[i] = points[j]._vect[0];
                tmp[i+1] = points[j]._vect[1];
                tmp[i+2] = points[j]._vect[2];
			}
            return tmp;
		}
		
		public CVector CloneVertex(int pos)
		{
			return new CVector(points[pos]);
		}
		
		public double[] CloneVertexCoords(int pos)
		{
			return (double[]) points[pos]._vect.Clone();
		}
		
		public Segment_3d GetSection(int s, int e)
		{
			return new Segment_3d(points[s], points[e]);
		}
		
		/// <summary>
		/// Get directional vector from one vertex to another
		/// </summary>
		/// <param name="from"></param>
		/// <param name="to"></param>
		/// <returns></returns>
		public CVector GetDirVector(int from, int to)
		{
			return CVector.Subtract(this.points[to], this.points[from]);
		}
		
		/// <summary>
		/// Search normal to curve for given {at_index} vertex.
		/// It calculate normal to SAME strither of bearing plane defined via NormalOfBearingPlane(...)
		/// by vector multiplication with curve vertex.
		/// 
		/// Plane bearing vector defined by first found direction from 
		/// previous vertex to the next one: if sin of angle between these
		/// vectors is zero then try to get next one.
		/// 
		/// </summary>
		/// <param name="at_index">Index of vertex where we search normal</param>
		/// <returns></returns>
		public CVector NormalToCurve(int at_index)
		{
			CVector res = CVector.Mult(NormalOfBearingPlane(at_index), points[at_index]);
			res.Normalize();
			return res;
		}
		
		
		/// <summary>
		/// Calculate normal to bearing plane:
		/// - At first we search whether sin of angle between two vectors - directional defined
		/// via previous and next points is non-zero.
		/// Example: sin_ of 180,0 or 360 is zero. 
		/// If sin of angle is non-zero means we found proper bearing plane - position of two vectors,
		/// next we calculate normal.
		/// If sin of angle is zero then we search next via step of value 1.
		/// </summary>
		/// <param name="at_index"></param>
		/// <returns></returns>
		public CVector NormalOfBearingPlane(int at_index)
		{
			int b = GetNextIndex(at_index, 1);
			// This loops until a vertex is found whose angle to points[at_index] has non-zero
			// sine. If every vertex is collinear with it, the loop stops after _dim steps.
			int n = 0;
			for ( ; n < _dim && System.Math.Sin(points[at_index].GetAngle(points[b])) == 0.0; b = GetNextIndex(b, 1), ++n) ;
			CVector res = CVector.Mult(points[at_index], points[b]);
			res.Normalize();
			return res;
		}
		
		/// <summary>
		/// Calculate tangent in this MLine for any vertex by
		/// getting difference betwwen at_index vertex and it neighbour and
		/// dividing result by module of difference vector
		/// </summary>
		/// <param name="seg"></param>
		/// <returns></returns>
		public CVector Tng(int seg)
		{
			// At the last vertex, the previous segment's direction is used, so the last two
			// vertices share a tangent.
			if (seg == last) seg--;
			CVector res = CVector.Subtract(points[seg + 1], points[seg]);
			res.Normalize();
			return res;
		}
		
		/// <summary>
		/// Calculate tangent in this MLine for any vertex by
		/// getting difference betwwen at_index vertex and it neighbour and
		/// dividing result by module of difference vector
		/// </summary>
		/// <param name="seg"></param>
		/// <returns></returns>
		public CVector Tng(int seg, bool as_closed)
		{
			if (as_closed || closed)
				if (seg == last)
				{
					// For closed curves, the last vertex's tangent points back to vertex 0.
					CVector res = CVector.Subtract(points[0], points[seg]);
					res.Normalize();
					return res;
				}
			return Tng(seg);
		}
		
		/// <summary>
		/// return copy of bound vector pair
		/// </summary>
		/// <returns></returns>
		public CVector[] GetBoundBox()
		{
			if (bound == null) CalcBound();
			// The array is cloned, but the two vectors are not. Changing them changes the cached
			// bound.
			return (CVector[]) this.bound.Clone();
		}
		
		public bool IsPlaneCurve()
		{
			if (is_plane_curve == -1) CheckIsPlaneCurve();
			if (is_plane_curve == 1) return true;
			return false;
		}
		
		public bool IsInBound(CVector vec) {
			if (bound == null) CalcBound();
			return ((vec.IsMoreEqual(bound[0])) && (vec.IsLessEqual(bound[1])));
		}
		
		public bool IsInBound(System.Double[] vec) {
			return IsInBound(new CVector(vec));
		}
		
		protected internal int GetMLineDirection(CVector first, CVector second, CVector base_Renamed, int start_at_first, int start_at_sec)
		{
			double d1 = CVector.Len(first, base_Renamed);
			double d2 = CVector.Len(second, base_Renamed);
			return (d1 <= d2?start_at_first:start_at_sec);
		}
		
		protected internal virtual void CalcBound()
		{
            // Both corners start at vertex 0 and are then widened by ReInit with min (true) and
            // max (false). The bound is not refreshed after the points change.
            bound = new CVector[2];
			bound[0] = CloneVertex(0);
			bound[1] = CloneVertex(0);
			
			for (int i = 0; i < _dim; ++i)
			{
				bound[0].ReInit(GetVertexCoords(i), true);
				bound[1].ReInit(GetVertexCoords(i), false);
			}
		}
		
		public static Segment_3d CalcBBoxDiagonal(MLine For, int withPos, int toPos)
		{
			CVector[] bound = new CVector[2];
			bound[0] = For.CloneVertex(withPos);
  			bound[1] = For.CloneVertex(withPos);
			
			// toPos is excluded, matching CloneVertices.
			for (int i = withPos; i < toPos; ++i)
			{
				bound[0].ReInit(For.GetVertexCoords(i), true);
				bound[1].ReInit(For.GetVertexCoords(i), false);
			}
			return new Segment_3d(bound[0], bound[1]);
		}
		
		public void AddPointsToEnd(double[] pts)
		{
			CVector[] newPoints = null;
			// The existing vertex objects are reused, not copied. The closed flag and the bound
			// cache are left untouched.
			int newLen = pts.Length / 3 + _dim;
			newPoints = new CVector[newLen];
			for (int i = 0, j = 0; i < newLen; ++i)
			{
				if (i < _dim)
					newPoints[i] = points[i];
				else
				{
					newPoints[i] = new CVector(pts[j], pts[j + 1], pts[j + 2]);
					j += 3;
				}
			}
			points = newPoints;
			_dim = newLen;
			last = _dim - 1;
			length = null;
		}
		
		public MLine GetSubMLine (int f_in, int s_in)
		{
			int cnt = s_in - f_in + 1;
			MLine res = new MLine(cnt);
			for (int i = f_in, j = 0; i <= s_in; ++ i, ++j)
			{
				res.InitVertex(this.GetVertex(i), j);
			}
			return res;
		}
		
		public MLine CutByPoints(Xpoint f, Xpoint s)
		{
			return CutByPoints(f, s, 0);
		}
		
		public MLine CutByPoints(Xpoint f, Xpoint s, int delta)
		{
			int i;
			Xpoint df;
			
			// The cut points are put in segment order. Within the same segment, the t order is
			// kept as given.
			if (f.seg > s.seg)
			{
				df = f;
				f = s;
				s = df;
			}
			// Identical cut points give a one-vertex curve.
			if (s.seg == f.seg && s.t == f.t)
			{
				return new MLine(s.point.Source);
			}
			// Slots 0 and len-1 hold the interpolated ends, and the whole vertices between them
			// fill the middle. For example, seg 2 to seg 5 gives 5 slots, with vertices 3, 4 and 5
			// inside.
			int len = s.seg - f.seg + 2;
			CVector mp;
			CVector[] resPts = new CVector[len];
			mp = new CVector();
			
			for (i = 1; i < len - 1; ++i)
			{
				resPts[i] = new CVector(points[f.seg + i]);
			}
			
			// The end is points[seg] + t * (points[seg+1] - points[seg]). On the last vertex, or
			// when t is 0, it is the vertex itself.
			if (f.seg < last && f.t != 0.0)
			{
				mp = CVector.Subtract(points[f.seg + 1],points[f.seg]);
				mp.Mult(f.t);
			}
			mp.Add(points[f.seg]);
			resPts[0] = new CVector(mp);
			
			mp.Clear();
			// On this line mp was just cleared, so an unchanged mp plus the vertex gives the
			// vertex itself.
			if (s.seg < last && s.t != 0.0)
			{
				mp = CVector.Subtract(points[s.seg + 1],points[s.seg]);
				mp.Mult(s.t);
			}
			mp.Add(points[s.seg]);
			resPts[i] = new CVector(mp);
			return new MLine(resPts);
		}

		public int FindSegment(CVector vc, int  spos)
		{
			double dx, dy, dz;
			double mdx, mdy, mdz;
			
			// This returns the first segment after spos whose per-axis extent contains vc,
			// measured from its start vertex. It returns -1 when there is none.
			for (int i = spos + 1; i < _dim; ++i)
			{
				dx = System.Math.Abs(points[i].Value(0) - points[i - 1].Value(0));
				dy = System.Math.Abs(points[i].Value(1) - points[i - 1].Value(1));
				dz=  System.Math.Abs(points[i].Value(2) - points[i - 1].Value(2));
				
				mdx = System.Math.Abs(vc.Value(0) - points[i - 1].Value(0));
				mdy = System.Math.Abs(vc.Value(1) - points[i - 1].Value(1));
				mdz = System.Math.Abs(vc.Value(2) - points[i - 1].Value(2));
				
				if (mdx <= dx && mdy <= dy && mdz <= dz)
				{
					return i;
				}
			}
			return -1;
		}
		
		public Xpoint[] Intersect(MLine with, double tol, double fuzzArea)
		{
			return SplineMath.IntersectSplines(this, with, tol,fuzzArea);
		}
	}
}

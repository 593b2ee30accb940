namespace drarebex.geom.g3D
{
	using drarebex.geom;

	/// <summary>
	/// Компаретор точек плоскости
	/// </summary>
	public class ComarePointsByCoord:System.Collections.Generic.IComparer<Point>
	{
		/// <summary>
		/// ÐндекÑ ÑÑаниваеÐ¼Ð¾Ð¹ ÐºÐ¾Ð¾ÑдинаÑÑ
		/// </summary>
		private int m_idx;
		
		/// <summary>
		/// ТÑанÑÑоÑÐ¼Ð°ÑиÑ, коÑоÑÐ°Ñ Ð±ÑÐ´ÐµÑ Ð¿ÑименÑÑÑÑÑÑ Ðº ÑÑаниваемÑм ÑоÑкам
		/// </summary>
		private CyteRel.bCAD4.Tform m_CompareTform;
		
		/// <summary>
		/// ТÑанÑÑоÑмиÑоваÑÑ Ð¸Ð»Ð¸ не ÑÑанÑÑоÑÐ¼Ð¸ÑоваÑÑ ÐºÐ¾Ð¾ÑдинаÑÑ ÑоÑеÐº
		/// </summary>
		private bool m_inverseTform;
		
		/// <summary>
		/// ÐндекÑ ÐºÐ¾Ð¾ÑдинаÑÑ по коÑоÑÐ¾Ð¼Ñ Ð²ÐµÐ´ÐµÑÑÑ ÑÑавнение
		/// </summary>
		public int CoordIndex
		{
			get
			{
				return m_idx;
			}
			
			set
			{
				m_idx = value;
			}
		}
		
		/// <summary>
		/// ТÑанÑÑоÑмиÑÑÑÑÑÑ Ð¼Ð°ÑÑиÑа
		/// </summary>
		public CyteRel.bCAD4.Tform CompareTform
		{
			get
			{
				return m_CompareTform;
			}
			
			set
			{
				m_CompareTform = value;
			}
		}
		
		/// <summary>
		/// ТÑанÑÑоÑмиÑоваÑÑ Ð¸Ð»Ð¸ не ÑÑанÑÑоÑÐ¼Ð¸ÑоваÑÑ ÐºÐ¾Ð¾ÑдинаÑÑ ÑоÑеÐº
		/// </summary>
		public bool InverseTform
		{
			get
			{
				return m_inverseTform;
			}
			
			set
			{
				m_inverseTform = value;
			}
		}
		
		/// <summary>
		/// СÑавнение ðвÑÑ ÑоÑеÐº
		/// </summary>
		/// <param name="pt1">ÐÐµÑÐ²Ð°Ñ ÑоÑка</param>
		/// <param name="pt2">ÐÑоÑаÑ ÑоÑка</param>
		/// <returns>РезÑлÑÐ°Ñ ÑÑавнениÑ:
		/// <para>
		/// 0 - еÑли pt1 = pt2,
		/// </para>
		/// <para>
		/// 1 - еÑли pt1 > pt2,
		/// </para>
		/// <para>
		/// -1 - еÑли pt1 &lt; pt2.
		/// </para>
		/// </returns>
		public int Compare(Point pt1, Point pt2)
		{
		    int nRes = 0;
		    double[] dTrip1 = pt1.ToTriplet();
		    double[] dTrip2 = pt2.ToTriplet();
		    // ÐÑÐ¸Ð¼ÐµÐ½ÑÐµÐ¼ ÑÑÐ°Ð½ÑÑоÑмаÑÐ¸Ñ
		    if (m_CompareTform != null)
		    {
		        // ToTriplet returns copies, so transforming them in place leaves the points
		        // untouched.
		        m_CompareTform.tformVector(dTrip1, dTrip1, m_inverseTform);
		        m_CompareTform.tformVector(dTrip2, dTrip2, m_inverseTform);
		    }
		    // Transformed coordinates within 0.001 of each other compare equal. Because of the
		    // tolerance, this ordering is not transitive; for example, 0, 0.0008 and 0.0016 break it.
		    if (!(System.Math.Abs(dTrip1[m_idx] - dTrip2[m_idx]) <= 0.001))
		    {
		        // СÑавнение
		        if (dTrip1[m_idx] > dTrip2[m_idx])
		        {
		            nRes = 1;
		        }
		        else
		        {
		            nRes = -1;
		        }
		    };
            return nRes;
		}
	}
	
	/// <summary>
	/// Kласс Ñ ÑеÐ°Ð»Ð¸Ð·Ð°ÑиÐµÐ¹ ÑоÑки
	/// </summary>
	public class Point:System.Collections.Generic.IEqualityComparer<Point>
	{
		/// <summary>
		/// ÐÑоÑÐµÐ¹ÐºÐ° из 3 ÑиÑел, ÑодеÑÐ¶Ð°ÑÐ°Ñ ÐºÐ¾Ð¾ÑдинаÑÑ ÑоÑки
		/// </summary>
		internal double[] m_triplet;

        /// <summary>
        /// Returns the live array, so writing into it changes the point.
        /// </summary>
        public double[] Triplet{
            get{
                return m_triplet;
            }
        }

		/// <summary>
		/// СвоÐ¹ÑÑво Ð´ÐµÐ¹ÑÑÐ²Ð¸Ñ Ð´Ð»Ñ ÐºÐ¾Ð¾ÑдинаÑÑ X
		/// </summary>
		public double X
		{
			get
			{
				return this.m_triplet[0];
			}
			
			set
			{
				this.m_triplet[0] = value;
			}
		}

		/// <summary>
		/// СвоÐ¹ÑÑво Ð´ÐµÐ¹ÑÑÐ²Ð¸Ñ Ð´Ð»Ñ ÐºÐ¾Ð¾ÑдинаÑÑ Y
		/// </summary>
		public double Y
		{
			get
			{
				return this.m_triplet[1];
			}
			
			set
			{
				this.m_triplet[1] = value;
			}
		}

        /// <summary>
        /// СвоÐ¹ÑÑво Ð´ÐµÐ¹ÑÑÐ²Ð¸Ñ Ð´Ð»Ñ ÐºÐ¾Ð¾ÑдинаÑÑ Z
        /// </summary>
        public double Z{
			get{
				return this.m_triplet[2];
			}
			
			set{
				this.m_triplet[2] = value;
			}
		}
		
		/// <summary>
        /// ÐÐ¾Ð½ÑÑÑÑкÑоÑ
		/// </summary>
        public Point(){
			this.m_triplet = new double[]{0, 0, 0};
		}
		
		/// <summary>
        /// ÐÐ¾Ð½ÑÑÑÑкÑоÑ
		/// </summary>
		public Point(double x, double y, double z):this(){
			this.m_triplet[0] = x;
			this.m_triplet[1] = y;
			this.m_triplet[2] = z;
		}

		/// <summary>
        /// ÐÐ¾Ð½ÑÑÑÑкÑоÑ
		/// </summary>
        public Point(double[] triplet):this(){
			// Only the first three entries are read, so a shorter array throws.
			LoadData(triplet);
		}

		/// <summary>
        /// ÐÑоÑÑо конÑÑÑÑкÑоÑ
		/// </summary>
		public Point(Point pt):this(){
			this.m_triplet[0] = pt.m_triplet[0];
			this.m_triplet[1] = pt.m_triplet[1];
			this.m_triplet[2] = pt.m_triplet[2];
		}

		/// <summary>
		/// ÐÐ¾Ð¿Ð¸ÑÐ¾Ð²Ð°Ð½Ð¸Ðµ ÑоÑÐº
		/// </summary>
		/// <param name="dest">ÐÑÑ ÑоÑка</param>
		public virtual void  CopyTo(Point dest)
		{
			dest.m_triplet[0] = m_triplet[0];
			dest.m_triplet[1] = m_triplet[1];
			dest.m_triplet[2] = m_triplet[2];
		}

        /// <summary>
        /// ÐÐ¾Ð¿Ð¸ÑÐ¾Ð²Ð°Ð½Ð¸Ðµ ÑоÑÐºÐ¸
        /// </summary>
        /// <param name="dest">ÐÑÑ ÑоÑка</param>
        public virtual void CopyFrom(Point dest){
            m_triplet[0] = dest.m_triplet[0];
            m_triplet[1] = dest.m_triplet[1];
            m_triplet[2] = dest.m_triplet[2];
        }
		
		/// <summary>
		/// ÐÐ¾Ð»Ñ ÑоÑки в ÑÑÐ¾Ð¹ÐºÑ Ð·Ð½Ð°ÑениÐ¹
		/// </summary>
		/// <returns>ÐÐ°Ð¿Ð¾Ð»Ð½ÐµÐ½Ð½Ð°Ñ ÑÑÐ¾Ð¹ÐºÐ°</returns>
		public virtual double[] ToTriplet()
		{
		    double[] cTriplet = new double[3];
			cTriplet[0] = m_triplet[0];
			cTriplet[1] = m_triplet[1];
			cTriplet[2] = m_triplet[2];
			return cTriplet;
		}
		
		/// <summary>
		/// ÐагÑÑзка даннÑÑ Ð² клаÑÑ
		/// </summary>
		/// <param name="triplet">ÐанÐ½Ñе дÐ»Ñ Ð·Ð°Ð³Ñ Ð·ÐºÐ¸</param>
		public virtual void  LoadData(double[] triplet)
        {
            m_triplet[0] = triplet[0];
            m_triplet[1] = triplet[1];
            m_triplet[2] = triplet[2];
    }

		/// <summary>
		/// ÐагÑÑзка даннÑÑ Ð² клаÑÑ
		/// </summary>
		/// <param name="X">ÐÐ¾Ð¾ÑдинаÑÐ° ÐÐµÑÑÐ¾Ð²Ð¾Ð¹ ÑоÑÐºÐ¸</param>
		/// <param name="Y">ÐÐ¾Ð¾ÑдинаÑÐ° ÐÑоÑÐ¾Ð¹ ÑоÑÐºÐ¸</param>
		/// <param name="Z">ÐÐ¾Ð¾ÑдинаÑÐ° ÑÑеÑÑей ÑоÑÐºÐ¸</param>
		public virtual void  LoadData(double X, double Y, double Z)
        {
            m_triplet[0] = X;
            m_triplet[1] = Y;
            m_triplet[2] = Z;
    }

		/// <summary>
		/// ÐагÑÑзка даннÑÑ Ð² клаÑÑ
		/// </summary>
		/// <param name="source">ÐÑÑ ÑоÑка</param>
		public virtual void  LoadData(Point source)
        {
            m_triplet[0] = source.m_triplet[0];
            m_triplet[1] = source.m_triplet[1];
            m_triplet[2] = source.m_triplet[2];
        }
		
		/// <summary>
		/// ÐÑÐ¾Ð²ÐµÑка ÑÐ°Ð²ÐµÐ½ÑÑва
		/// </summary>
		/// <param name="obj">ÐÐ¾ÑÑавÐ»ÑÐµÐ¼Ð°Ñ ÑоÑка(ÐÐÐ</param>)
        /// <returns>
		/// <para>
		/// true - еÑли ÑоÑки ÑавнÑ,
		/// </para>
		/// <para>
		/// false - еÑли ÑоÑки не ÑавнÑ.
		/// </para>
		/// </returns>
		public override bool Equals(System.Object obj){
			// Reference equality is checked first; otherwise each axis must differ by at most
			// 0.001.
			bool bRes = base.Equals(obj);
			
			if (!bRes && obj != null && obj is Point)
			{
				Point pt = (Point) obj;
                bRes =  System.Math.Abs(this.m_triplet[0]-pt.m_triplet[0]) <= 0.001 &&
                        System.Math.Abs(this.m_triplet[1]-pt.m_triplet[1]) <= 0.001 && 
                        System.Math.Abs(this.m_triplet[2]-pt.m_triplet[2]) <= 0.001;
			}
			return bRes;
		}

        public bool Equals(double[] triplet)
        {
            return this.Equals(new Point(triplet));
        }
		
        /// <summary>
        /// ÐÑÐ¾Ð²ÐµÑка ÑÐ°Ð²ÐµÐ½ÑÑва
        /// </summary>
        /// <param name="pt"> ÐÑÐ¾Ñ Ð°Ñ ÑÑавниÐ²Ð°ÐµÐ¼Ð°Ñ ÑÐ¾ÑÐºÐ°</param>
        /// <returns>
        /// true - еÑли ÑоÑки ÑавнÑ, иначе - false
        /// </returns>
        public bool Equals(Point pt1, Point pt2)
        {
            return pt1.Equals(pt2);
        }
		
		/// <summary>
        /// ÐÐ¾Ð¼Ð¿Ð°ÑиÑÐ¾Ð²Ð°Ð½Ð¸Ðµ ÑоÑек в зависимоÑÑи Ð¾Ñ Ð¸Ñ ÐºÐ¾Ð¾ÑдинаÑÑ Z
		/// </summary>
		/// <param name="pt1">ÐÐµÑÐ²Ð°Ñ ÑоÑка</param>
		/// <param name="pt2">ÐÑоÑаÑ ÑоÑка</param>
		/// <returns>РезÑлÑÐ°Ñ ÑÑавнениÑ:
		/// <para>
		/// 0 - еÑли pt1 = pt2,
		/// </para>
		/// <para>
		/// 1 - еÑли pt1 > pt2,
		/// </para>
		/// <para>
		/// -1 - еÑли pt1 &lt; pt2.
		/// </para>
		/// </returns>
        public static int CompareZ(Point pt1, Point pt2)
        {
			int nRes = 0;
            if (System.Math.Abs(pt1.m_triplet[2] - pt2.m_triplet[2]) > 0.001)
            {
                nRes = (pt1.m_triplet[2] > pt2.m_triplet[2])?1:-1;
            };
			return nRes;
		}

        /// <summary>
        /// ÐÐ°ÑиÑÐ¾Ð²Ð°Ð½Ð¸Ðµ Ñ ÑÑÐµÑов
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            // Exact hashes do not match the tolerant Equals: two points equal within 0.001 can
            // hash differently, so hash-based sets and dictionaries may keep near-duplicates.
            return m_triplet[0].GetHashCode() ^ m_triplet[1].GetHashCode() ^ m_triplet[2].GetHashCode();
        }

        /// <summary>
        /// СÑавнение по ÑÑммаÑÐ½Ñм ÑмеÑÐµÐ½Ð¸ÑÐ¼ ÐºÐ¾Ð¾ÑдинаÑ
        /// </summary>
        /// <returns>-1, если ÑÑÐ¼Ð¼Ð° Ð¼ÐµÐ½ÑÑе Ñ2, 0 - еÑли ÑÐ°Ð²Ð½Ñ
        /// 1 - в пÑоÑивном ÑлÑÑаÑ</returns>
        public static int ComparePointSummOffsetValue(Point pt1, Point pt2)
        {
            int res = 0;
            double val1 = System.Math.Abs(pt1.m_triplet[0]) + 
                System.Math.Abs(pt1.m_triplet[1]) + System.Math.Abs(pt1.m_triplet[2]);
            double val2 = System.Math.Abs(pt2.m_triplet[0]) +
                System.Math.Abs(pt2.m_triplet[1]) + System.Math.Abs(pt2.m_triplet[2]);
            // The sum of absolute coordinates is compared with the same 0.001 dead band. For
            // example, (1,-2,0) and (0,0,3) both sum to 3 and give 0.
            if (val1 - 0.001 > val2)
            {
                res = 1;
            }
            else if (val2 - 0.001 > val1)
            {
                res = -1;
            }
            return res;
        }

        /// <summary>
        /// ÐÐ°ÑиÑÐ¾Ð²Ð°Ð½Ð¸Ðµ Ñ ÑÑÐµÑов
        /// </summary>
        /// <returns>HashCode</returns>
        public int GetHashCode(Point pt)
        {
            return pt.m_triplet[0].GetHashCode() ^ pt.m_triplet[1].GetHashCode() ^ pt.m_triplet[2].GetHashCode();
        }

        /// <summary>
        /// ÐÑÑÐ¸ÑÐ»ÑÐµÑ ÑаÑÑÑоÑние Ð¼ÐµÐ¶Ð´Ñ ÑоÑкам
        /// </summary>
        /// <param name="pt">ÐÐ¾Ñка Ñ ÐºÐ¾Ð¾ÑÑйÐ¹ ÑÑÑиÑÑÐ²ÐµÑÑÑ ÑаÑÑÑиÑÑваÑÑ ÑаÑÑÑоÑние</param>
        /// <returns>ÐаÑÑÑоÑние</returns>
        public virtual double Distance(Point pt)
        {
            double X = this.m_triplet[0] - pt.m_triplet[0];
            double Y = this.m_triplet[1] - pt.m_triplet[1];
            double Z = this.m_triplet[2] - pt.m_triplet[2];
            double result = System.Math.Sqrt(X * X + Y * Y + Z * Z);
            return result;
        }
		
		/// <summary>
		/// ÐÑÐ¸ÑÐ¸ÑалÐ¸Ð²Ð°Ð½Ð¸Ðµ
		/// </summary>
		/// <param name="pt">ÐÑоÑÐµÐ½Ñ</param>
		public void Sub(Point pt)
		{
			this.m_triplet[0] = this.m_triplet[0]-pt.m_triplet[0];
			this.m_triplet[1] = this.m_triplet[1]-pt.m_triplet[1];
            this.m_triplet[2] = this.m_triplet[2]-pt.m_triplet[2];
		}

        /// <summary>
        /// Ð¡Ð¼ÐµÑение Ñоки
        /// </summary>
        public void Shift(Point pt)
        {
            this.m_triplet[0] = this.m_triplet[0]+pt.m_triplet[0];
            this.m_triplet[1] = this.m_triplet[1]+pt.m_triplet[1];
            this.m_triplet[2] = this.m_triplet[2]+pt.m_triplet[2];
        }
		
        /// <summary>
        /// ÐмножениÑ
        /// </summary>
        public void Mult(double val)
        {
            m_triplet[0] *= val;
            m_triplet[1] *= val;
            m_triplet[2] *= val;
        }
		
        /// <summary>
        /// ÐÐ¾ÑмализаÑиÑ
        /// </summary>
        public void Normalize()
        {
            Vectmatr.vectNormal(m_triplet, m_triplet);
        }

		/// <summary>
        /// УÑÑÐ°Ð½Ð¾Ð²ÐºÐ° ÑоÑки по Ñеднему ÐµÐ¹ ÐºÐ¾Ð¾ÑдинаÑÐ°Ð¼ на оÑÑезке
		/// </summary>
        /// <param name="pt1">ÐÐ°ÑÐ°Ð»Ð¾ оÑÑезка</param>
        /// <param name="pt2">ÐÐ½ÐµÑ Ð¾ÑÑезка</param>
        public void SetMiddle(Point pt1, Point pt2)
        {
            m_triplet[0] = (pt1.m_triplet[0]+pt2.m_triplet[0])/2.0;
            m_triplet[1] = (pt1.m_triplet[1]+pt2.m_triplet[1])/2.0;
            m_triplet[2] = (pt1.m_triplet[2]+pt2.m_triplet[2])/2.0;
        }
		
		/// <summary>
		/// ÐÑÐ¸ÑÐ¸ÑалÐ¸Ð²Ð°Ð½Ð¸Ðµ Ñок
		/// </summary>
		/// <param name="pt1">Ð£Ð¼ÐµÐ½ÑÑаÐµÐ¼Ð¾Ðµ</param>
		/// <param name="pt2">ÐÑÑиÑаÐµÐ¼Ð¾Ðµ</param>
		/// <returns>Ð Ð°Ð·Ð½Ð¾ÑÑÑ</returns>
		public static Point Differ(Point pt1, Point pt2)
		{
			return new Point(
                pt1.m_triplet[0]-pt2.m_triplet[0], 
                pt1.m_triplet[1]-pt2.m_triplet[1], 
                pt1.m_triplet[2]-pt2.m_triplet[2]);
        }

        /// <summary>
        /// ÐÑиÐ¼ÐµÐ½Ð¸ÑÑ ÑÑÐ°Ð½ÑÑоÑмаÑи Ð¸ Ð¾ÑÑеÐ»Ñноа пÑеобÑÐ°Ð·Ð¾Ð²Ð°Ð½Ð¸Ðµ
        /// </summary>
        /// <param name="tf">Tform</param>
        /// <param name="invers">IInverse</param>
        public virtual void ApplyTform(CyteRel.bCAD4.Tform tf, bool invers)
        {
            tf.tformVector(m_triplet, m_triplet, invers);
        }

        /// <summary>
        /// ÐÑÐµÐ½Ð¾Ñ Ñки на оÑÑезке
        /// </summary>
        /// <param name="p">Ð¢Ð¾ÑÐºÐ°</param>
        /// <param name="p1">Ð¢Ð¾ÑÐºÐ° Ð½Ð°ÑÐ°Ð»Ð° оÑÑезка</param>
        /// <param name="p2">Ð¢Ð¾ÑÐºÐ° конÑÐ° оÑÑезка</param>
        /// <returns>ÐÑоекÑиÑÑемÐ°Ñ ÑоÑка</returns>
        public static Point GetProjection(Point p, Point p1, Point p2)
        {
            double dx = p2.X - p1.X;
            double dy = p2.Y - p1.Y;
            double dz = p2.Z - p1.Z;
            double lengthSq = (dx * dx) + (dy * dy) + (dz * dz);
            // When the segment is degenerate (squared length at most 1e-7), p1 itself is returned,
            // not a copy.
            if (lengthSq <= 1E-07)
            {
                return p1;
            }
            // t is the parameter along p1→p2 and is not clamped, so the result can lie outside
            // the segment. For example, p=(3,1,0) on (0,0,0)→(2,0,0) gives t=1.5 and the point
            // (3,0,0).
            double t = (((p.X - p1.X) * dx) + ((p.Y - p1.Y) * dy) + ((p.Z - p1.Z) * dz)) / lengthSq;
            return new Point(p1.X + (dx * t), p1.Y + (dy * t), p1.Z + (dz * t));
        }

        /// <summary>
        /// ÐÑÐµÐ½Ð¾Ñ Ñки на оÑÑезке
        /// </summary>
        /// <param name="p">Ð¢Ð¾ÑÐºÐ°</param>
        /// <param name="p1">Ð¢Ð¾ÑÐºÐ° Ð½Ð°ÑÐ°Ð»Ð° оÑÑезка</param>
        /// <param name="p2">Ð¢Ð¾ÑÐºÐ° конÑÐ° оÑÑезка</param>
        /// <returns>Ð£Ð´Ð°ÑÐ¾Ñ Ð²ÑÑиÑлениÐ¹, еÑли ÑÑа ÑоÑка проекÑиÑÑеÑÑÑ Ð½Ð° оÑÑезок</returns>
        public bool CountProjection(Point p, Point p1, Point p2)
        {
            bool res = false;
            double dx = p2.X - p1.X;
            double dy = p2.Y - p1.Y;
            double dz = p2.Z - p1.Z;
            double lengthSq = (dx * dx) + (dy * dy) + (dz * dz);
            // A degenerate segment copies p and returns false; otherwise this point takes the
            // unclamped projection and the method returns true.
            if (lengthSq <= 1E-07)
            {
                this.LoadData(p);
            }
            else
            {
                double t = (((p.X - p1.X) * dx) + ((p.Y - p1.Y) * dy) + ((p.Z - p1.Z) * dz)) / lengthSq;
                X = p1.X + (dx * t);
                Y = p1.Y + (dy * t);
                Z = p1.Z + (dz * t);
                res = true;
            }
            return res;
        }
		
	    /// <summary>
        /// ÐÑÑÐ¸ÑÐ»ÐµÐ½Ð¸Ðµ ÐÐÐ ÑÑÐµÐ´Ð¸Ð½Ñ (Ð¿Ð°ÑÐ»Ð°Ð»ÑлÑнÐ°Ñ ÑÑÐ°Ð½ÑÐ»ÑÑÐ¸Ñ)
	    /// </summary>
        /// <param name="tf"></param>
	    public virtual void CountNormal(CyteRel.bCAD4.Tform tf)
        {
            Vectmatr.vect_get_normal(tf, m_triplet);
        }

        /// <summary>
        /// ÐÐ°Ñиалог
        /// </summary>
        public override string ToString()
        {
            return new System.Text.StringBuilder().Append(" (")
                .Append(this.m_triplet[0]).Append(", ")
                .Append(this.m_triplet[1]).Append(", ")
                .Append(this.m_triplet[2]).Append(")").ToString();
        }

	    /// <summary>
	    /// УÑÑановаиÑÑ Ñо
        /// ÑÐµÐ´Ð¸Ð½Ñ Ð¼ÐµÐ¶Ð´Ñ Ð½Ð°ÑÐ°Ð»Ð¾Ð¼ Ð¸ конÑом
	    /// </summary>
        /// <param name="start">ÐÐ°ÑÐ°Ð»Ð¾</param>
        /// <param name="end">ÐÐ½ÐµÑ</param>
	    public void Middle(Point start, Point end)
	    {
            Vectmatr.vectHalfsum(this.m_triplet, start.m_triplet, end.m_triplet);
	    }
    }
}

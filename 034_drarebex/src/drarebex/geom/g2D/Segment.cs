namespace drarebex.geom.g2D
{
	
	
	using drarebex.geom;
	using drarebex.geom.g3D;
	using CyteRel.Plugins.Standard.Surfaces;
	using CVector = Geometry.CVector;
	
	/// <summary>
	/// Â еалÑзÑÐµÑÑÐ²Ð¾ ÑиÑиÐ»ÑÑÐ¸Ñ ÑегменÑа
	/// </summary>
	public class Segment:Line_2d
	{ /// <summary>
		/// Границы отрезка
		/// </summary>
		private double minx, maxx, miny, maxy;
		
		/// <summary>
		/// ÐÑÑÑÐ¾Ð¹ ÐºÐ¾Ð½ÑÑÑÑÐºÑоÑ
		/// </summary>
		public  Segment()
		{
		}
		
		/// <summary>
		/// ÐаÑиалÑÐ½Ð°Ñ Ð¸Ð½Ð¸ÑиалиÐ·Ð°ÑиÑ ÑÐ²Ð¾Ð¹ÑÑв Ð½Ð° геомеÑÑиÑеÑÐºÐ¸Ðµ
		/// </summary>
		private void  InitGeometry()
		{
			// Bounds form the axis-aligned box of the two end points; every constructor and ReInit
			// must call this after the base sets start and end, or IsIn tests against stale or
			// zero bounds.
			minx = (start.Value(0) <= end.Value(0)) ? start.Value(0) : end.Value(0);
			miny = (start.Value(1) <= end.Value(1)) ? start.Value(1) : end.Value(1);
			maxx = (start.Value(0) > end.Value(0)) ? start.Value(0) : end.Value(0);
			maxy = (start.Value(1) > end.Value(1)) ? start.Value(1) : end.Value(1);
		}
		
		/// <summary>
		/// ÐÐ¾Ð½ÑÑÑÑкÑоÑ
		/// </summary>
		/// <param name="v1">ÐÐµÑÑÐ° ÐÐ¾ÑеÑкÐ¸ v1</param>
		/// <param name="v2">ÐÐµÑÑÐ° ÐÐ¾ÑеÑкÐ¸ v2</param>
        public Segment(CVector v1, CVector v2):base(v1, v2){
			InitGeometry();
		}
		
		/// <summary>
		/// Конд Ñ÷ÑÑÐºÑоÑ
		/// </summary>
		/// <param name="v1">ÐÐµÑÑÐ° ÐÐ¾ÑеÑкÐ¸ v1</param>
		/// <param name="v2">ÐÐµÑÑÐ° ÐÐ¾ÑеÑкÐ¸ v2</param>
		public  Segment(double[] v1, double[] v2):base(new CVector(v1), new CVector(v2))
		{
			InitGeometry();
		}
		
		/// <summary>
		/// ÐÐ¾Ð½ÑÑÑÑкÑоÑ
		/// </summary>
		public  Segment(double x1, double y1, double x2, double y2):base(x1,y1,x2,y2)
		{
			InitGeometry();
		}

		/// <summary>
		/// ÐвÑомаÑиÑеÑÐºÐ°Ñ ÑеинициализаиÑ
		/// </summary>
		/// <param name="x1">X - ÐооÑдинаÑа ÐеÑвой ÑоÑеÑкÐ¸</param>
		/// <param name="y1">Y - ÐооÑдинаÑа ÐеÑвой ÑоÑеÑкÐ¸</param>
		/// <param name="x2">X - ÐооÑдинаÑа вÑоÑой ÑоÑеÑкÐ¸ </param>
		/// <param name="y2">Y - ÐооÑдинаÑа вÑоÑой ÑоÑеÑкÐ¸</param>
		public  override void ReInit(double x1, double y1, double x2, double y2)
		{
			// Base first, so the bounds are rebuilt from the new end points rather than the old
			// ones.
			base.ReInit(x1, y1, x2, y2);
			InitGeometry();
		}
		
		/// <summary>
	    /// ÐвÑомаÑиÑеÑÐºÐ°Ñ ÑеинициализаиÑ
		/// </summary>
		/// <param name="v1">ÐÐµÑÑÐ° ÐÐ¾ÑеÑкÐ¸ v1</param>
		/// <param name="v2">ÐÐµÑÑÐ° ÐÐ¾ÑеÑкÐ¸ v2</param>
        public override void ReInit(CVector v1, CVector v2){
			base.ReInit(v1, v2);
			InitGeometry();
		}
		
		/// <summary>
		/// ÐвÑомаÑиÑеÑÐºÐ°Ñ ÑеинициализаиÑ
		/// </summary>
		/// <param name="v1">ÐÐµÑÑÐ° ÐÐ¾ÑеÑкÐ¸ v1</param>
		/// <param name="v2">ÐÐµÑÑÐ° ÐÐ¾ÑеÑкÐ¸ v2</param>
		public  override void ReInit(double[] v1, double[] v2)
		{
			base.ReInit(v1, v2);
			InitGeometry();
		}
		
		
		/// <summary>
		/// ÐÑÐ½Ð°Ð´Ð»ÐµÐ¶Ð¸Ñ Ð»Ð¸ ÑоÑка ÑÐµÐ³Ð¼ÐµÐ½ÑÑ
		/// </summary>
		/// <param name="point">ÐÐ¾Ð¾ÑдинаÑÑ ÑоÑÐºÐ¸</param>
		/// <returns>true - если ÑоÑка внÑÑÑи оÑÑеÐ·ÐºÐ°, а
		/// false - если ÑоÑка на коÐ½ÑÑÐ°Ñ</returns>
		public virtual bool  IsIn(double[] point)
		{
			// Box test only, inclusive at the edges: a point on the segment's line but outside the
			// box is rejected, while a point off the line inside the box still passes. Callers
			// rely on the point already lying on the line.
			if((point[0] >= minx) && (point[0] <= maxx) && (point[1] >= miny) && (point[1] <= maxy) )return true;
			return false;
		}
		
		/// <summary>
		/// ÐÑÐ½Ð°Ð´Ð»ÐµÐ¶Ð¸Ñ Ð»Ð¸ ÑоÑка ÑÐµÐ³Ð¼ÐµÐ½ÑÑ
		/// </summary>
		/// <param name="point">ÐÐ¾Ð¾ÑдинаÑÑ ÑоÑÐºÐ¸</param>
		/// <returns>true - если ÑоÑка внÑÑÑи оÑÑеÐ·ÐºÐ°, а
		/// false - если ÑоÑка на коÐ½ÑÑÐ°Ñ</returns>
        public virtual bool IsIn(CVector point){
			return IsIn(point.Source);
		}
		
		/// <summary>
		/// ÐÑÐµÑеÐºÐ°ÐµÑ Ð»Ð¸ ÑÐµÐ³Ð¼ÐµÐ½Ñ ÑегменÑ
		/// </summary>
		/// <param name="s">ÐÐµÐ³Ð¼ÐµÐ½Ñ Ñ ÐºÐ¾ÑоÑÑÐ¼ Ð¿ÑовеÑÑеÑÑÑ ÑÑÐµÐ½Ð°</param>
		/// <returs>true - еÑли ÑегменÑÑ Ð¿ÐµÑеÑекаÑÑÑÑÑ, а
		/// false - еÑли ÑегменÑÑ не Ð¿ÐµÑеÑекаÑÑÑÑÑ</returns>
		public virtual bool Intersect(Segment s)
        {
			CVector intPnt = new CVector();
			// The line intersection alone is unbounded; the point must also fall inside both
			// boxes. Parallel lines fail at the base call, before the box tests run.
			return base.Intersect(s, intPnt) && IsIn(intPnt) && s.IsIn(intPnt);
		}

        /// <summary>
        /// ÐÑÐµÑеÐºÐ°ÐµÑ Ð»Ð¸ ÑÐµÐ³Ð¼ÐµÐ½Ñ ÑегменÑ
        /// </summary>
        /// <param name="s">ÐÐµÐ³Ð¼ÐµÐ½Ñ Ñ ÐºÐ¾ÑоÑÑÐ¼ Ð¿ÑовеÑÑеÑÑÑ ÑÑÐµÐ½Ð°</param>
        /// <param name="pntRes></param>
        /// <returs>true - еÑли ÑегменÑÑ Ð¿ÐµÑеÑекаÑÑÑÑÑ, а
        /// false - еÑли ÑегменÑÑ не Ð¿ÐµÑеÑекаÑÑÑÑÑ</returns>
        public virtual bool Intersect(Segment s, CVector pntRes)
        {
            // Same test, but the intersection point is written into pntRes for the caller, and it
            // is written even when the result is false.
            return base.Intersect(s, pntRes) && IsIn(pntRes) && s.IsIn(pntRes);
        }
	}
}

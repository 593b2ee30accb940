namespace fo
{
	/// <summary>
	/// The very simple class contains Point with two coordinates.
	/// </summary>
	public class Point2D
	{
		public double x;
		public double y;
		
		public Point2D()
		{
			x = y = 0;
		}
		
		public Point2D(double x, double y)
		{
			this.x = x;
			this.y = y;
		}
		
		public Point2D(Point2D point)
		{
			x = point.x;
			y = point.y;
		}
		
		public virtual void  reInit(double x, double y)
		{
			this.x = x;
			this.y = y;
		}
		
		/// <summary>
		/// Exact comparison with no tolerance.
		/// </summary>
		public bool  equals(Point2D p)
		{
			if (p == null)
				return false;
			return x == p.x && y == p.y;
		}
	}
}

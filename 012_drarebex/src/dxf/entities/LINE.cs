namespace drarebex.dxf.entities
{
	
	using DataStream = SupportClass.DataStream;
	using Point3D = drarebex.dxf.commondata.Point3D;
	using Value40_59Gr = drarebex.dxf.util.Value40_59Gr;
	using Value100Gr = drarebex.dxf.util.Value100Gr;
	
	/// <summary>
	/// Straight line entity: start point on group 10, end point on group 11.
	/// </summary>
	public class LINE:EntityItem
	{
		private Point3D m_start;
		private Point3D m_end;
		
		
		/// <summary> Empty constructor of an {@link LINE} class</summary>
		public LINE():base("LINE", "AcDbLine")
		{
			
			// By default both points sit at the origin, which gives a zero-length line until
			// points are set.
			m_start = new Point3D(0, 0, 0, 10);
			m_end = new Point3D(0, 0, 0, 11);
		}
		
		/// <summary> Full constructor of an {@link LINE} class</summary>
		/// <param name="xS">is a double that is an X coordinate of a start point of the line
		/// </param>
		/// <param name="yS">is a double that is an Y coordinate of a start point of the line
		/// </param>
		/// <param name="zS">is a double that is an Z coordinate of a start point of the line
		/// </param>
		/// <param name="xE">is a double that is an X coordinate of an end point of the line
		/// </param>
		/// <param name="yE">is a double that is an Y coordinate of an end point of the line
		/// </param>
		/// <param name="zE">is a double that is an Z coordinate of an end point of the line
		/// 
		/// </param>
		public LINE(double xS, double yS, double zS, double xE, double yE, double zE):this()
		{
			// The points are set through the same setters a caller would use, so both construction
			// paths store values the same way.
			setStartPoint(xS, yS, zS);
			setEndPoint(xE, yE, zE);
		}
		
		/// <summary> Method that defines a start point of the line</summary>
		/// <param name="x">is a double that is an X coordinate of a start point of the line
		/// </param>
		/// <param name="y">is a double that is an Y coordinate of a start point of the line
		/// </param>
		/// <param name="z">is a double that is an Z coordinate of a start point of the line
		/// 
		/// 
		/// </param>
		public virtual void  setStartPoint(double x, double y, double z)
		{
			m_start.X = x;
			m_start.Y = y;
			m_start.Z = z;
		}
		
		/// <summary> Method that defines an end point of the line</summary>
		/// <param name="x">is a double that is an X coordinate of an end point of the line
		/// </param>
		/// <param name="y">is a double that is an Y coordinate of an end point of the line
		/// </param>
		/// <param name="z">is a double that is an Z coordinate of an end point of the line
		/// 
		/// 
		/// </param>
		public virtual void  setEndPoint(double x, double y, double z)
		{
			m_end.X = x;
			m_end.Y = y;
			m_end.Z = z;
		}
		
		
		/// <summary> Used for caching the content of {@link LINE} into {@link DataStream}
		/// 
		/// </summary>
		/// <param name="stream">is a {@link DataStream} to which element's content is written
		/// </param>
		public override void  write(DataStream stream)
		{
			base.write(stream);
			
			// Group 39 is written only if a thickness was set.
			if (m_thickness != null)
			{
				m_thickness.write(stream);
			}
			// The order is start point (10), then end point (11), then extrusion (210/220/230).
			// Keep this sequence.
			m_start.write(stream);
			m_end.write(stream);
			m_extrusionDirX.write(stream);
			m_extrusionDirY.write(stream);
			m_extrusionDirZ.write(stream);
		}
	}
}

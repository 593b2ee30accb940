namespace drarebex.dxf.entities
{
	
	using DataStream = SupportClass.DataStream;
	using Point3D = drarebex.dxf.commondata.Point3D;
	using Value40_59Gr = drarebex.dxf.util.Value40_59Gr;
	using Value100Gr = drarebex.dxf.util.Value100Gr;
	
	/// <summary>
	/// An arc is written as a circle (the AcDbCircle subclass) followed by AcDbArc data with its
	/// start and end angles.
	/// </summary>
	public class ARC:EntityItem
	{
		private Point3D m_c;
		private Value40_59Gr m_rad;
		private Value40_59Gr m_angBeg;
		private Value40_59Gr m_angEnd;
		private static readonly Value100Gr ARC_MARKER = new Value100Gr(100, "AcDbArc");
		
		/// <summary> Empty constructor of an {@link ARC} class</summary>
		public ARC():base("ARC", "AcDbCircle")
		{
			
			m_c = new Point3D(0, 0, 0, 10);
			// The default arc has radius 10 and runs from 0 to 360 degrees, a full circle centred
			// at the origin.
			m_rad = new Value40_59Gr(40, 10);
			m_angBeg = new Value40_59Gr(50, 0);
			m_angEnd = new Value40_59Gr(51, 360);
		}
		
		/// <summary> Full constructor of an {@link ARC} class</summary>
		/// <param name="xC">is a double that is an X coordinate of the center of the circle
		/// </param>
		/// <param name="yC">is a double that is an Y coordinate of the center of the circle
		/// </param>
		/// <param name="zC">is a double that is an Z coordinate of the center of the circle
		/// </param>
		/// <param name="rad">is a double that is a radius of the arc
		/// </param>
		/// <param name="angS">is an angle where a start of the arc lays in degrees
		/// </param>
		/// <param name="angE">is an angle where an end of the arc lays in degrees
		/// 
		/// </param>
		public ARC(double xC, double yC, double zC, double rad, double angS, double angE):this()
		{
			
			setCenter(xC, yC, zC);
			Radius = rad;
			StartAngle = angS;
			EndAngle = angE;
		}
		
		/// <summary> Method that defines a point that is a center of the circle</summary>
		/// <param name="x">is a double that is an X coordinate of the center of the circle
		/// </param>
		/// <param name="y">is a double that is an Y coordinate of the center of the circle
		/// </param>
		/// <param name="z">is a double that is an Z coordinate of the center of the circle
		/// 
		/// </param>
		public virtual void  setCenter(double x, double y, double z)
		{
			m_c.X = x;
			m_c.Y = y;
			m_c.Z = z;
		}
		
		/// <summary> method that defines a radius of the ARC</summary>
		public virtual double Radius
		{
			set
			{
				m_rad.Value = value;
			}
			
		}
		
		
		/// <summary> Method that defines an angle where a start of the arc lays, in degrees</summary>
		public virtual double StartAngle
		{
			set
			{
				m_angBeg.Value = value;
			}
			
		}
		
		/// <summary> Method that defines an angle where the end of the arc lays, in degrees</summary>
		public virtual double EndAngle
		{
			set
			{
				m_angEnd.Value = value;
			}
			
		}
		
		
		/// <summary> Used for caching the content of {@link ARC} into {@link DataStream}
		/// 
		/// </summary>
		/// <param name="stream">is a {@link DataStream} to which element's content is written
		/// </param>
		public override void  write(DataStream stream)
		{
			base.write(stream);
			
			// Thickness, center, radius and extrusion belong to the AcDbCircle subclass and come
			// before the AcDbArc marker. Only the angles follow that marker.
			if (m_thickness != null)
			{
				m_thickness.write(stream);
			}
			m_c.write(stream);
			m_rad.write(stream);
			m_extrusionDirX.write(stream);
			m_extrusionDirY.write(stream);
			m_extrusionDirZ.write(stream);
			// Groups 50 and 51 must come after this marker. Moving them before it places them
			// under the wrong subclass.
			ARC_MARKER.write(stream);
			m_angBeg.write(stream);
			m_angEnd.write(stream);
		}
	}
}

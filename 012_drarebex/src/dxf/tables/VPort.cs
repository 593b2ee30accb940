/*
 * Builds the single active viewport record of a DXF VPORT table and writes it out. Each value
 * carries the DXF group code it is written under, such as 70, 10 or 146. Instances come only from
 * createActiveView, which fills every field with fixed defaults. setViewPortBounds can then change
 * the center point, view height and aspect ratio to frame a drawing extent. write emits the
 * inherited table fields first and then every viewport value in a fixed order.
 */
using System;

using DataStream = SupportClass.DataStream;
using Point2D = drarebex.dxf.commondata.Point2D;
using Point3D = drarebex.dxf.commondata.Point3D;
using Value40_59Gr = drarebex.dxf.util.Value40_59Gr;
using Value60_79Gr = drarebex.dxf.util.Value60_79Gr;
using Value280_289Gr = drarebex.dxf.util.Value280_289Gr;
using Value140_149Gr = drarebex.dxf.util.Value140_149Gr;

namespace drarebex.dxf.tables
{
	
	public class VPort:TableObject
	{
		private drarebex.dxf.util.Value60_79Gr m_standartFlagValue;
		private Point2D m_lowerLeft;
		private Point2D m_upperRight;
		private Point2D m_centerPoint;
		private Point2D m_snapBasePoint;
		private Point2D m_snapSpacing;
		private Point2D m_gridSpacing;
		private Point3D m_viewDir;
		private Point3D m_viewTarget;
		private Value40_59Gr m_viewH;
		private Value40_59Gr m_viewAR;
		private Value40_59Gr m_lensL;
		private Value40_59Gr m_frontClip;
		private Value40_59Gr m_backClip;
		private Value40_59Gr m_snapRotAng;
		private Value40_59Gr m_viewTwistAng;
		private Value60_79Gr m_viewMode;
		private Value60_79Gr m_circleZoomPercent;
		private Value60_79Gr m_fastZoomSetting;
		private Value60_79Gr m_UCSICON;
		private Value60_79Gr m_snap;
		private Value60_79Gr m_grid;
		private Value60_79Gr m_snapStyle;
		private Value60_79Gr m_snapIsopair;
		private Value280_289Gr m_renderMode;
		private Value60_79Gr m_UCSVP;
		private Point3D m_UCS_origin;
		private Point3D m_UCS_X;
		private Point3D m_UCS_Y;
		private Value60_79Gr m_orthographicType;
		private Value140_149Gr m_elevation;
		
		/// <summary>
		/// Private, so createActiveView is the only way to build a VPort; that guarantees every
		/// field write dereferences has been set.
		/// </summary>
		private VPort(drarebex.dxf.tables.Table owner, System.String name):base(owner, name)
		{
		}

		/// <summary>
		/// Erstellt aktuellen Ansichtsanschluss
		/// </summary>
		public static VPort createActiveView(drarebex.dxf.tables.Table owner)
		{
			// The name "*Active" marks this record as the active viewport; a table with this
			// record always carries exactly this name.
			VPort vPort = new VPort(owner, "*Active"); //$NON-NLS-1$
			
			// Standard-Flags für Ansichtsanschluss
			vPort.m_standartFlagValue = new Value60_79Gr(70, 0);
			
			// untere linke Ecke, 
			vPort.m_lowerLeft = new Point2D(0.0, 0.0, 10);
			
			// obere rechte Ecke,
			vPort.m_upperRight = new Point2D(1.0, 1.0, 11);
			
			// Snap Basispunkt (in DCS),
			vPort.m_snapBasePoint = new Point2D(0.0, 0.0, 13);
			
			// Fangabstand,            
			vPort.m_snapSpacing = new Point2D(0.5, 0.5, 14);
			
			// Rasterabstand,            
			vPort.m_gridSpacing = new Point2D(0.5, 0.5, 15);
			
			// Blickrichtung vom Zielpunkt (in WCS)
			vPort.m_viewDir = new Point3D(0.0, 0.0, 1.0, 16);
			
			// Zielpunkt der Ansicht (in WCS)
			vPort.m_viewTarget = new Point3D(0.0, 0.0, 0.0, 17);
			
			// Brennweite der Kamera (Standard 50)
			vPort.m_lensL = new Value40_59Gr(42, 50.0);
			
			// vordere Clippingebene
			vPort.m_frontClip = new Value40_59Gr(43, 0.0);
			
			// hintere Clippingebene
			vPort.m_backClip = new Value40_59Gr(44, 0.0);
			
			// Rasterrotationwinkel (in radian),
			vPort.m_snapRotAng = new Value40_59Gr(50, 0.0);
			
			// Drehwinkel (in radians),
			vPort.m_viewTwistAng = new Value40_59Gr(51, 0.0);

			// These mode settings keep the defaults given here, for example circle zoom at 100
			// percent; no method in this class changes them.
			vPort.m_viewMode = new Value60_79Gr(71, 0);
			vPort.m_circleZoomPercent = new Value60_79Gr(72, 100);
			vPort.m_fastZoomSetting = new Value60_79Gr(73, 1);            
			vPort.m_UCSICON = new Value60_79Gr(74, 2);
			vPort.m_snap = new Value60_79Gr(75, 0);
			vPort.m_grid = new Value60_79Gr(76, 0);
			vPort.m_snapStyle = new Value60_79Gr(77, 0);
			vPort.m_snapIsopair = new Value60_79Gr(78, 0);
			// Render mode uses group code 281, which falls in the 280–289 range, so it needs the
			// Value280_289Gr wrapper instead of Value60_79Gr.
			vPort.m_renderMode = new Value280_289Gr(281, 0);
			
			// UCS im VPORT-Record sichern (1 = vorhanden)
			vPort.m_UCSVP = new Value60_79Gr(65, 1);
			
			// Ursprung des UCS (in WCS)
			vPort.m_UCS_origin = new Point3D(0.0, 0.0, 0.0, 110);
			
			// X-Achse des UCS
			vPort.m_UCS_X = new Point3D(1.0, 0.0, 0.0, 111);
			
			// Y-Achse des UCS
			vPort.m_UCS_Y = new Point3D(0.0, 1.0, 0.0, 112);
			
			// orthographische Anzeige. Wenn 0 nicht orthographisch
			vPort.m_orthographicType = new Value60_79Gr(79, 0);

			// Erhebung
			vPort.m_elevation = new Value140_149Gr(146, 0.0);

			// Center Point;
			vPort.m_centerPoint = new Point2D(0.0, 0.0, 12);
			
			// Ansicht Höhe;
			vPort.m_viewH = new Value40_59Gr(40, 0.0);

			// Ansicht Seitenverhältnis
			vPort.m_viewAR = new Value40_59Gr(41, 4.0 / 3.0);

			// At this point every field is non-null, so the result can be passed straight to
			// write.
			return vPort;
		}

		/// <summary>
		/// Only the center, view height and aspect ratio change; all other fields keep their
		/// defaults. For example, bounds (0, 0) to (10, 4) give center (5, 2) and height 4. The
		/// aspect ratio is set to 4/3 again whatever the width, so the x range only affects the
		/// center's x.
		/// </summary>
		public virtual void setViewPortBounds(double xMin, double yMin, double xMax, double yMax)
		{
			m_centerPoint = new Point2D((xMax + xMin) / 2, (yMax + yMin) / 2, 12);
			m_viewH = new Value40_59Gr(40, yMax - yMin);
			m_viewAR = new drarebex.dxf.util.Value40_59Gr(41, 4.0 / 3.0);
		}
		
		/// <summary>
		/// The base class writes its fields first, then each viewport value follows in the order of
		/// these calls. Moving a call changes the order of the group codes in the output.
		/// </summary>
		protected internal override void write(DataStream stream)
		{
			base.write(stream);
			m_standartFlagValue.write(stream);
			m_lowerLeft.write(stream);
			m_upperRight.write(stream);
			m_centerPoint.write(stream);
			m_snapBasePoint.write(stream);
			m_snapSpacing.write(stream);
			m_gridSpacing.write(stream);
			m_viewDir.write(stream);
			m_viewTarget.write(stream);
			m_viewH.write(stream);
			m_viewAR.write(stream);
			m_lensL.write(stream);
			m_frontClip.write(stream);
			m_backClip.write(stream);
			m_snapRotAng.write(stream);
			m_viewTwistAng.write(stream);
			m_viewMode.write(stream);
			m_circleZoomPercent.write(stream);
			m_fastZoomSetting.write(stream);
			m_UCSICON.write(stream);
			m_snap.write(stream);
			m_grid.write(stream);
			m_snapStyle.write(stream);
			m_snapIsopair.write(stream);
			m_renderMode.write(stream);
			m_UCSVP.write(stream);
			m_UCS_origin.write(stream);
			m_UCS_X.write(stream);
			m_UCS_Y.write(stream);
			m_orthographicType.write(stream);
			// Elevation (group code 146) is the last value written for this record.
			m_elevation.write(stream);
		}
	}
}


/*
 * Works out the axis-aligned box that encloses a set of objects, optionally measured in the
 * current view, and turns it into geometry: a pair of opposite faces marking the start and end of
 * a direction, a single face as four points, or one of the box's eight corners. Each entry point
 * that takes object IDs first asks the CAD API for the lower and upper corners, and the face
 * builders work only from those two corner triplets. The direction builder attaches a view or
 * world coordinate system to both faces, while the single-face and corner methods transform their
 * points by the view instead.
 */
namespace drarebex.geom.g3D
{
    /// <summary>
    /// Encapsulates rectangular parallelepiped (box) resulting from the combining rectangular parallelepipeds (boxes) of some objects.
    /// </summary>
    public class BoundingBox
    {
		/// <summary>
		/// Returns null for null or empty objs and for a direction the switch does not handle, and
		/// an empty list for none; otherwise the first face is where the direction starts and the
		/// second where it ends.
		/// </summary>
		public static PointsLayersList BoundingBoxDirectionPointSet(int[] objs, BoxDirectionEnum direction, bool byView)
		{
			PointsLayersList res = null;
			if (objs == null || objs.Length < 1)
				return res;
			
			double[] ptLower = new double [3];
			double[] ptHigher = new double [3];

			// The two arrays are filled in place with the minimum and maximum corners, and byView
			// is passed on so the box can be measured in view coordinates.
			CyteRel.bCAD4.bCAD.getObjectsBound(objs, ptLower, ptHigher, byView, true);
			PointsSetLCS[] points = new PointsSetLCS[2];
			
			// No direction: an empty set, which the insert editor fills itself. Min: along the
			// box's shortest side, from its lower face (a flat table: back to front).
			if (direction == BoxDirectionEnum.none)
				return new PointsLayersList();
			if (direction == BoxDirectionEnum.Min)
			{
				double dx = ptHigher[0] - ptLower[0], dy = ptHigher[1] - ptLower[1], dz = ptHigher[2] - ptLower[2];
				// Picks the axis of the shortest side, preferring z on ties, then y. For example,
				// dx=600, dy=800, dz=20 gives BackToFront; dx=600, dy=20, dz=400 gives
				// BottomToTop; dx=10, dy=800, dz=400 gives LeftToRight.
				direction = dz <= dx && dz <= dy ? BoxDirectionEnum.BackToFront : dy <= dx ? BoxDirectionEnum.BottomToTop : BoxDirectionEnum.LeftToRight;
			}
			switch (direction)
			{
				case BoxDirectionEnum.BackToFront:
					points[0]=BoundingBoxFacePointSet(ptLower,ptHigher, BoxFacesEnum.Back);
					points[1]=BoundingBoxFacePointSet(ptLower,ptHigher, BoxFacesEnum.Front);
					break;
				case BoxDirectionEnum.FrontToBack:
					points[0]=BoundingBoxFacePointSet(ptLower,ptHigher, BoxFacesEnum.Front);
					points[1]=BoundingBoxFacePointSet(ptLower,ptHigher, BoxFacesEnum.Back);
					break;

				case BoxDirectionEnum.BottomToTop:
					points[0]=BoundingBoxFacePointSet(ptLower,ptHigher, BoxFacesEnum.Bottom);
					points[1]=BoundingBoxFacePointSet(ptLower,ptHigher, BoxFacesEnum.Top);
					break;
				case BoxDirectionEnum.TopToBottom:
					points[0]=BoundingBoxFacePointSet(ptLower,ptHigher, BoxFacesEnum.Top);
					points[1]=BoundingBoxFacePointSet(ptLower,ptHigher, BoxFacesEnum.Bottom);
					break;

				case BoxDirectionEnum.LeftToRight:
					points[0]=BoundingBoxFacePointSet(ptLower,ptHigher, BoxFacesEnum.Left);
					points[1]=BoundingBoxFacePointSet(ptLower,ptHigher, BoxFacesEnum.Right);
					break;
				case BoxDirectionEnum.RightToLeft:
					points[0]=BoundingBoxFacePointSet(ptLower,ptHigher, BoxFacesEnum.Right);
					points[1]=BoundingBoxFacePointSet(ptLower,ptHigher, BoxFacesEnum.Left);
					break;
			}
			
			// A direction not matched above leaves both slots null, so the method returns null.
			if(points[0]==null || points[1]==null)return  res;

			CoordinateSystem cs;
			// Both faces share one coordinate system object: the view transform when byView is
			// set, else the default world system.
			if (byView)
				cs = new CoordinateSystem(CyteRel.bCAD4.bCAD.getViewTform(), false);
			else
				cs = new CoordinateSystem(); // default WCS
			points[0].LocalCS = cs;
			points[1].LocalCS = cs;

			res=new PointsLayersList(points, false);
			return  res;
		}
		/// <returns>Points of the specified box side; transformed by the view tform when byView is set.</returns>
		public static PointsSetLCS BoundingBoxFacePointSet(int[] objs, BoxFacesEnum face, bool byView)
		{
			// Returns null for null or empty objs.
			if (objs == null || objs.Length < 1)
				return null;
			
			double[] ptLower = new double [3];
			double[] ptHigher = new double [3];

			CyteRel.bCAD4.bCAD.getObjectsBound(objs, ptLower, ptHigher, byView, true);
			PointsSetLCS points = BoundingBoxFacePointSet(ptLower,ptHigher, face);

			// Unlike the direction builder, this overload moves the face points themselves by the
			// view transform instead of attaching a local system.
			if (byView)
			{
				CyteRel.bCAD4.Tform tf = CyteRel.bCAD4.bCAD.getViewTform();
				points.ApplyTform(tf, true);
			}

			return points;
		}

		public static PointsSet BoundingBoxFacePointSet(Point low, Point high, BoxFacesEnum face)
		{
		

			PointsSet res=null;
			// Returns null if either corner is null; otherwise both corners become triplets and
			// the double-array overload builds the face.
			if(low==null||high==null)return  res;
			res=BoundingBox.BoundingBoxFacePointSet(low.ToTriplet(),high.ToTriplet(), face);
			
			return  res;
			
		}
		/// <param name="low">double array={xlow,ylow,zlow}</param>
		/// <param name="high">double array={xhigh,yhigh,zhigh}</param>
		/// <param name="face">What box side are you getting?</param>
		/// <returns>Points of the specified box side</returns>
		public static PointsSetLCS BoundingBoxFacePointSet(double[] low, double[] high, BoxFacesEnum face)
		{
			PointsSetLCS points=null;
			// Null corners, or corners with fewer than three values, give null; only the first
			// three values are read.
			if(low==null || low.Length<3 ||high==null|| high.Length <3)return  points;
			
			// The four corners run around the face starting at the one nearest low: Back and Front
			// lie at z=low[2] and z=high[2] and step x then y; Bottom and Top lie at y=low[1] and
			// y=high[1] and step z then x; Left and Right lie at x=low[0] and x=high[0] and step y
			// then z. A face not matched leaves all four entries null.
			Point[] locPoints = new Point[4];
			TformExt eTform = new TformExt();

			Point pZb=new Point(low[0], low[1], low[2]); 
			
			switch (face)
			{
				// With low {0,0,0} and high {600,400,20}, Back gives (0,0,0), (600,0,0),
				// (600,400,0), (0,400,0).
				case BoxFacesEnum.Back:
					locPoints[0] = new Point( low[0], low[1], low[2]);
					locPoints[1] = new Point( high[0], low[1], low[2]);
					locPoints[2] = new Point( high[0], high[1], low[2]);
					locPoints[3] = new Point( low[0], high[1], low[2]);
					pZb = new Point( low[0], low[1], high[2]);
					break;
				case BoxFacesEnum.Front:
					locPoints[0] = new Point( low[0], low[1], high[2]);
					locPoints[1] = new Point( high[0], low[1], high[2]);
					locPoints[2] = new Point( high[0], high[1], high[2]);
					locPoints[3] = new Point( low[0], high[1], high[2]);

					pZb = new Point( low[0], low[1], high[2]+high[2]-low[2]); 

					break;

				case BoxFacesEnum.Bottom:
					locPoints[0] = new Point( low[0], low[1], low[2]);
					locPoints[1] = new Point( low[0], low[1], high[2]);
					locPoints[2] = new Point( high[0], low[1], high[2]);
					locPoints[3] = new Point( high[0], low[1], low[2]);
					
					pZb = new Point( low[0], low[1], high[2]); 
					
					break;
				case BoxFacesEnum.Top:
					locPoints[0] = new Point( low[0], high[1], low[2]);
					locPoints[1] = new Point( low[0], high[1], high[2]);
					locPoints[2] = new Point( high[0], high[1], high[2]);
					locPoints[3] = new Point( high[0], high[1], low[2]);

					pZb = new Point( low[0], low[1], high[2]); 

					break;

				case BoxFacesEnum.Left:
					locPoints[0] = new Point( low[0], low[1], low[2]);
					locPoints[1] = new Point( low[0], high[1], low[2]);
					locPoints[2] = new Point( low[0], high[1], high[2]);
					locPoints[3] = new Point( low[0], low[1], high[2]);
					
					pZb = new Point( low[0], low[1], high[2]); 

					break;
				case BoxFacesEnum.Right:
					locPoints[0] = new Point( high[0], low[1], low[2]);
					locPoints[1] = new Point( high[0], high[1], low[2]);
					locPoints[2] = new Point( high[0], high[1], high[2]);
					locPoints[3] = new Point( high[0], low[1], high[2]);

					pZb = new Point( low[0], low[1], high[2]); 
					
					break;
			}

			points=new PointsSetLCS(locPoints, false);

			return  points;
			
		}

		/// <summary>
		/// Returns the corner chosen by no, in view coordinates when byView is set. In the enum
		/// names an X, Y or Z takes that axis from the upper corner and an o or 0 from the lower
		/// one; any other value gives the lower corner.
		/// </summary>
		public static Point BoundingBoxBasePoint(int[] objs, BoundingBoxPointsEnum no, bool byView)
		{
			double[] ptLower = new double [3];
			double[] ptHigher = new double [3];

			CyteRel.bCAD4.bCAD.getObjectsBound(objs, ptLower, ptHigher, byView);
			double[] p;
			switch (no)
			{
				case BoundingBoxPointsEnum.ooo:
					p=ptLower;
					break;
				case BoundingBoxPointsEnum.ooZ:
					// p refers to the same array as ptLower, so the corner is built by overwriting
					// one coordinate of that array, which belongs only to this call.
					p=ptLower;
						p[2]=ptHigher[2];
					break;
				case BoundingBoxPointsEnum.X00:
					p=ptLower;	
						p[0]=ptHigher[0];
					break;
				case BoundingBoxPointsEnum.X0Z:
					// With low {0,0,0} and high {600,400,20}, X0Z gives (600, 0, 20).
					p=ptHigher;	
						p[1]=ptLower[1];
					break;
				case BoundingBoxPointsEnum.XY0:
					p=ptHigher;
						p[2]=ptLower[2];
					break;
				case BoundingBoxPointsEnum.XYZ:
					p=ptHigher;
					break;
				case BoundingBoxPointsEnum.Y00:
					p=ptLower;
						p[1]=ptHigher[1];
					break;
				case BoundingBoxPointsEnum.oYZ:
					p=ptHigher;
					p[0]=ptLower[0];
					break;
				default:
					p=ptLower;
					break;
			}
			Point pt=new Point(p);
			// The corner is moved by the view transform after it is picked.
			if (byView)
			{
				CyteRel.bCAD4.Tform tf = CyteRel.bCAD4.bCAD.getViewTform();
				pt.ApplyTform(tf, true);
			}
			
			return pt;
		}
    }
}

/*
 * Stores a contour as a chain of Bezier segments: a flat list of three-coordinate control points,
 * each with a weight, where knots sit at every third index and the points between them are inner
 * control points, plus a parallel list of per-segment degrees. AddKnot and RemoveKnot grow or
 * shrink both lists through IncreaseContour and DecreaseContour, which shift entries and
 * reallocate in fixed portions. The accessors map knot number k to point index 3k, and an inner
 * point to its segment by integer division by three. While the contour is closed, the last point
 * is kept equal to the first.
 */
using System;

namespace CyteRel.Plugins.Standard.CompositeContour{
	public class RBezierContour{
		/// <summary>
		/// Number of control points in use, knots and inner points together; the arrays may be
		/// longer.
		/// </summary>
		private int ctrlPolygon_size;
		private int segmentDegrees_size;
		private const int ALLOCATE_PORTION_POLYGON = 50;
		private const int ALLOCATE_PORTION_SEGMENTS = 10;
		private const int DEFAULT_SEGMENT_DEGREE = 3;
		
		/// <summary>
		/// Set by Close and cleared by Break; when true, inner indices wrap and the last point
		/// mirrors knot 0.
		/// </summary>
		private bool bClosed;
		
		//			-------------------------------------	//
		//			---------		FIELDS		-----------
		//////////////////////////
		//		CONTOUR'S DATA								//
		//	WEIGHTS														//
		//	POLYGON DEGREE													//
		//	CONTROL POLYGON													//
		void  InitBlock(){for(int i=0;i<ALLOCATE_PORTION_POLYGON;i++){ctrlPolygon[i]= new double[3];}}
		private double[][] ctrlPolygon = new double[ALLOCATE_PORTION_POLYGON][];
		private double[] weights = new double[ALLOCATE_PORTION_POLYGON];
		private int[] segmentDegrees = new int[ALLOCATE_PORTION_SEGMENTS];
		
		//			-------------------------------------	//
		//			--------	   CONSTRUCTORS  ----------
		//	TRIVIAL CONSTRUCTOR													//
		public RBezierContour(){
			InitBlock();
		}
		//			-------------------------------------	//
		//			--------		METHODS	   ------------
		//////////////////////////
		//		CONTOUR'S API												//
		//	T  O  P  O  L  O  G  Y	A   L   T   E   R   I   N   G  METHODS			//
		public virtual void  Init()
		{
			// Resets only the counts; stored coordinates, degrees and the closed flag stay, and
			// later additions zero the points they reuse.
			ctrlPolygon_size=0;
			segmentDegrees_size=0;
		}
		
		//	CONTOUR'S KNOTS														//
		// parameter segm_degree - degree of new segment						//
		public virtual void  AddKnot(int newSegm_degree)
		{
			// Appending at ctrlPolygon_size means IncreaseContour shifts nothing and only adds
			// fresh points at the end.
			IncreaseContour(ctrlPolygon_size, newSegm_degree);
		}
		
		//	CONTOUR'S KNOTS														//
		public virtual void  InsertKnot(int prev_knot)
		{
		}
		
		//	CONTOUR'S KNOTS														//
		public virtual void  RemoveKnot(int knot)
		{
			// Knot k lives at point index 3k, so the knot number is converted before removal.
			DecreaseContour(3 * knot);
		}

public virtual double[] GetSegmentShape(int segm_num)
{
	return null;
}
		
		//	CONTOUR'S KNOTS AND ARCS												//
		public virtual void  Close()
		{
			int i;

			for (i = 0; i < 3; i++)
			{
				// Needs at least one point; the closing point becomes a copy of the first knot's
				// coordinates.
				ctrlPolygon[ctrlPolygon_size - 1][i] = ctrlPolygon[0][i];
			}

			bClosed = true;
		}
		
		//	CONTOUR'S KNOTS AND ARCS												//
		public virtual void  Break()
		{
			bClosed = false;
		}
		
		//	KNOTS																//
		public virtual void  PlaceKnot(int knot_num, double[] point)
		{
			int i;
			
			// Knots beyond the stored points are ignored.
			if (3 * knot_num >= ctrlPolygon_size) return;
			
			for (i = 0; i < 3; i++)
			{
				ctrlPolygon[3 * knot_num][i] = point[i];
			}
			
			// On a closed contour the last point mirrors knot 0, so both move together.
			if ((knot_num == 0) && (bClosed))
			{
				for (i = 0; i < 3; i++)
				{
					ctrlPolygon[ctrlPolygon_size - 1][i] = point[i];
				}
			}
		}
		
		//	KNOTS																//
		public virtual double[] GetKnot(int knot_num)
		{
			if (3 * knot_num >= ctrlPolygon_size) return null;
			// Returns the stored array itself, so writes to it change the contour.
			return ctrlPolygon[3 * knot_num];
		}
		
		//	INNER POINTS												//
		public virtual void  PlaceInner(int knot_num, int rel_ind, double[] new_coords)
		{
			int inner_ind;
			int s_degree;
			int i;

			inner_ind = 3 * knot_num + rel_ind;
			// Wraps a closed contour: knot 0 with rel_ind -1 gives -1, which becomes size-2, the
			// inner point before the closing point; past the end maps to index 1.
			if ((inner_ind < 0) && (bClosed)) inner_ind = ctrlPolygon_size - 2;
			if ((inner_ind >= ctrlPolygon_size) && (bClosed)) inner_ind = 1;

			// Inner points change only on cubic segments; index 4, for example, belongs to segment
			// 4/3 = 1.
			s_degree = (int) segmentDegrees[SegmIndex(inner_ind)];
			if (s_degree != DEFAULT_SEGMENT_DEGREE) return;
			
			for (i = 0; i < 3; i++)
			{
				ctrlPolygon[inner_ind][i] = new_coords[i];
			}
		}
		
		// INNER POINTS															//
		// not normal, inner indeces include [-1] and [last] primitives			//
		public virtual double[] GetInner(int knot_num, int rel_ind)
		{
			double[] result = null;
			int inner_ind;
			int s_degree;
			
			inner_ind = 3 * knot_num + rel_ind;
			if ((inner_ind < 0) && (bClosed)) inner_ind = ctrlPolygon_size - 2;
			if ((inner_ind >= ctrlPolygon_size) && (bClosed)) inner_ind = 1;
			
			s_degree = (int) segmentDegrees[SegmIndex(inner_ind)];
			if (s_degree == DEFAULT_SEGMENT_DEGREE)
			{
				// Segments of any other degree yield null.
				result = ctrlPolygon[inner_ind];
			}
			
			return result;
		}
		
		//	SEGMENTS															//
		// DEGREES															//
		public virtual bool  SetSegmentDegree(int segm_num, int degree)
		{
			return true;
		}
		
		//	SEGMENTS															//
		// DEGREES															//
		public virtual int GetSegmentDegree(int segm_num)
		{
			// -1 flags a segment number past the stored degrees.
			if (segm_num >= segmentDegrees_size) return - 1;
			return segmentDegrees[segm_num];
		}
		
		public virtual int GetSegmentsNumber()
		{
			return segmentDegrees_size;
		}
		
		public virtual int GetKnotsNumber()
		{
			// Counts every control point, inner ones included, not just knots.
			return ctrlPolygon_size;
		}
		
		//			-------------------------------------	//
		//			--------		SERVICE METHODS	   ---
		////							CONTOUR'S OPERATIONS
		private void  IncreaseContour(int knot_ind, int segm_degree)
		{
			int i;
			int j;
			int update_num;
			
			// Until four points exist there is no full segment, so the first two calls add two
			// points each (0 to 2 to 4); after that each call adds a knot and two inner points.
			update_num = ((ctrlPolygon_size < DEFAULT_SEGMENT_DEGREE + 1)?2:3);
			
		//	Checking for boundaries
			if (ctrlPolygon_size + update_num > weights.Length)
			{
				reAllocatePolygon();
			}
			
			// Moves points from knot_ind onward right by update_num, back to front so none is
			// overwritten before it moves.
			for (i = ctrlPolygon_size - 1; i > knot_ind - 1; i--)
			{
				weights[i + update_num] = weights[i];
				for (j = 0; j < 3; j++)
				{
					ctrlPolygon[i + update_num][j] = ctrlPolygon[i][j];
				}
			}
			
			for (i = knot_ind; i < knot_ind + update_num; i++)
			{
				// New points start at the origin with weight 1.0.
				weights[i] = 1.0;
				for (j = 0; j < 3; j++)
				{
					ctrlPolygon[i][j] = 0.0;
				}
			}
			
			ctrlPolygon_size += update_num;
			
			// At size 2 no segment exists yet, so no degree is recorded.
			if (ctrlPolygon_size < DEFAULT_SEGMENT_DEGREE + 1) return ;

		//	Inserting new segment degree	////////////////////////////////
			int segm_ind;
			// Appending at size 4 gives max(0, 4/3 - 1) = 0; at size 7, 7/3 - 1 = 1.
			segm_ind = System.Math.Max(0, knot_ind / DEFAULT_SEGMENT_DEGREE - 1);

		//	Checking boundaries
			if (segmentDegrees_size + 1 > segmentDegrees.Length)
			{
				reAllocateSegments();
			}

			// Degrees move right back to front to open slot segm_ind.
			for (i = segmentDegrees_size - 1; i >= segm_ind; i--)
			{
				segmentDegrees[i + 1] = segmentDegrees[i];
			}
			
			segmentDegrees[segm_ind] = segm_degree;
			segmentDegrees_size++;
		}
		
		// REALLOCATE POINTS
		private void  reAllocatePolygon()
		{
			double[][] newPoints = new double[ctrlPolygon.Length + ALLOCATE_PORTION_POLYGON][];
			int i;

			for (i = 0; i < ctrlPolygon.Length + ALLOCATE_PORTION_POLYGON; i++) {newPoints[i] = new double[3];}
			
			double[] newWeights = new double[ctrlPolygon.Length + ALLOCATE_PORTION_POLYGON];
			int j;

			// Only the used points are copied; the remaining new rows stay zero.
			for (i = 0; i < ctrlPolygon_size; i++)
			{
				newWeights[i] = weights[i];
				for (j = 0; j < 3; j++)
				{
					newPoints[i][j] = ctrlPolygon[i][j];
				}
			}

			ctrlPolygon = newPoints;
			weights = newWeights;
		}
		
		
		// SEGMENTS DEGREES
		private void  reAllocateSegments()
		{
			int[] newSegmentDegrees = new int[segmentDegrees.Length + ALLOCATE_PORTION_SEGMENTS];
			for (int i = 0; i < segmentDegrees.Length; i++)
			{
				newSegmentDegrees[i] = segmentDegrees[i];
			}
			segmentDegrees = newSegmentDegrees;
		}
		
		
		// removes 3 primitives - 2 knots, 1 inner
		// after decreasing on 3 units contour is consistent
		//
		// parameter knot_ind may be >= 0 and <= ctrlPolygon_size - 3
		private void  DecreaseContour(int knot_ind)
		{
			int i, j;
			// Matches IncreaseContour: with fewer than seven points only two are removed.
			int update_num = ((ctrlPolygon_size < DEFAULT_SEGMENT_DEGREE + 1 + DEFAULT_SEGMENT_DEGREE)?2:3);
			// Here segm_ind is a point index: removal starts one before the knot, so for knot_ind
			// 6 at size 10 points 5, 6 and 7 go, leaving size 7.
			int segm_ind = System.Math.Max(0, knot_ind - 1);

		//	Updating of control polygon's first and last knots
			if (bClosed && (knot_ind == 0))
			{
				for (j = 0; j < 3; j++)
				{
					// Before points shift left, the closing pair takes old points 3 and 2, so the
					// last point still equals what becomes the new first knot.
					ctrlPolygon[ctrlPolygon_size - 1][j] = ctrlPolygon[3][j];
					ctrlPolygon[ctrlPolygon_size - 2][j] = ctrlPolygon[2][j];
				}
			}

			for (i = (int) segm_ind; i < ctrlPolygon_size - update_num; i++)
			{
				weights[i] = weights[i + update_num];
				for (j = 0; j < 3; j++)
				{
					ctrlPolygon[i][j] = ctrlPolygon[i + update_num][j];
				}
			}
			
			ctrlPolygon_size -= update_num;
			
			if (ctrlPolygon_size < 2) return ;

		//	Removing segment degree	////////////////////////////////
			segm_ind = System.Math.Max(0, knot_ind / DEFAULT_SEGMENT_DEGREE - 1);

			for ( i = (int) segm_ind; i < segmentDegrees_size-1; i++)
			{
				segmentDegrees[i] = segmentDegrees[i + 1];
			}

			// The slot for the joined segment is reset to cubic; for knot 0 on a closed contour
			// the last slot is written instead, before the count drops.
			if((knot_ind == 0) && (bClosed))	
				segmentDegrees[segmentDegrees_size-1] = DEFAULT_SEGMENT_DEGREE;
			else
				segmentDegrees[segm_ind] = DEFAULT_SEGMENT_DEGREE;

			segmentDegrees_size--;
		}
		
		
		
		//	Counting segment index in degrees array
		private int SegmIndex(int inner_ind)
		{
			// Indices 0 to 2 give segment 0 and 3 to 5 give segment 1, so a knot index maps to the
			// segment that starts there.
			return inner_ind / DEFAULT_SEGMENT_DEGREE;
		}
	}
}

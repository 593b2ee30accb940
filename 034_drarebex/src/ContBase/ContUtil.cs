/*
 * Gathers static helpers for contour geometry, with points stored as flat double arrays of x, y, z
 * triplets. It builds the default folder tree of section, path and milling contours. It compares
 * transforms and vertices within tolerances, moves, rotates and reverses point arrays in place,
 * and tests segments and rectangles for overlap and crossing. It also classifies a point against a
 * polygon by winding angle, computes bounds, determinants and 4x4 matrix products, and measures
 * distances and the junction angles between neighbouring contours. The one piece of shared state
 * is _contourTree, which readContourTree sets after it has filled in and renamed the tree's first
 * three folders.
 */
using System;
using System.Collections;
using drarebex.geom;
using CyteRel;


namespace ContBase
{
	/// <summary>
	/// Summary description for ContUtil.
	/// </summary>
	public class ContUtil
	{
		/// <summary>
		/// X_DIR, Y_DIR and BASE are readonly references, but their elements can still be written,
		/// so passing them to an in-place helper such as shift or rotate changes them for every
		/// caller.
		/// </summary>
		public static readonly double [] X_DIR = {1d, 0, 0};
		public static readonly double [] Y_DIR = {0, 1d, 0};
		public static readonly double [] BASE =  {0, 0, 0};

		/// <summary>
		/// GEOM_TOLLERANCE is used for coincident points, inRect slack, isZero and zero-length
		/// segments; VECT_TOLLERANCE for touching intervals, collinearity in isLeft and vanishing
		/// sums in getSecAng; MATH_TOLLERANCE for the determinant in intersection.
		/// </summary>
		public const double GEOM_TOLLERANCE	= 0.001;
		public const double VECT_TOLLERANCE	= 0.0001;
		public const double ANGLE_TOLLERANCE	= 0.0000001;
		public const double MATH_TOLLERANCE	= ANGLE_TOLLERANCE;
		public const double _2_TOLLERANCE	=	2d;

		/// <summary>
		/// compareArrays and the two-argument compareVert use this as a plain per-component
		/// absolute threshold.
		/// </summary>
		public const double ToleranceAnglesDeg	=	0.01;

		/// <summary>
		/// Result codes returned by pointInPolygon.
		/// </summary>
		public const int INSIDE = 1;
		public const int OUTSIDE = 2;
		public const int BOUNDARY = 3;

		/// <summary>
		/// These match the byte sizes of double, long and int in C#.
		/// </summary>
		public const int DOUBLE_LEN = 8;
		public const int LONG_LEN = 8;
		public const int INT_LEN = 4;

		private const double epsilon = 0.001;

		public static ContourTreeNode _contourTree = null;
		/// <summary>
		/// The constructor is private and every member is static, so the class is never
		/// instantiated.
		/// </summary>
		private ContUtil()
		{
		}

		/// <summary>
		/// Loads a tree from path and makes sure it has section, path and milling folders in that
		/// order. A tree that is missing or has fewer than two nodes is replaced by a fresh
		/// three-folder tree. A tree with exactly two nodes gets a milling folder appended.
		/// Example: a stored tree with two nodes becomes three nodes and keeps its first two.
		/// </summary>
		public static ContourTreeNode readContourTree( string path,
				string SECTION_CAP, string PATH_CAP, string MILLING_CAP)
		{
			ContourTreeNode tree = ContourTreeNode.readTree( path);

			// The outer test picks out trees that need repair, and the inner test decides between
			// rebuilding and appending.
			if( tree == null || tree.getNodeCount() < 3)
			{
				if( tree == null || tree.getNodeCount() < 2)
					tree = initContourTree( SECTION_CAP, PATH_CAP, MILLING_CAP);
				else
					addMillingTree( tree, MILLING_CAP);
			}

			// Captions are reassigned by position on every read, so any names stored in the file
			// for the first three folders are replaced by the captions passed in.
			ContourTreeNode node = tree.FirstNode;
			if( node != null && node.Data != null)
				node.Data.Name = SECTION_CAP;

			node = node.NextNode;
			if( node != null && node.Data != null)
				node.Data.Name = PATH_CAP;

			node = node.NextNode;
			if( node != null && node.Data != null)
				node.Data.Name = MILLING_CAP;
			
			// The result is also published through the shared static field, so later readers see
			// the most recently read tree.
			_contourTree = tree;
			return tree;
		}

		/// <summary>
		/// Works like readContourTree but for a single edges folder. A missing tree becomes an
		/// empty root, an empty tree gets one folder appended, and the first node is then renamed
		/// to SECTION_CAP.
		/// </summary>
		public static ContourTreeNode readEdgesTree( string path, string SECTION_CAP)
		{
			ContourTreeNode tree = ContourTreeNode.readTree( path);

			if( tree == null || tree.getNodeCount() < 1)
			{
				if( tree == null)
					tree = new ContourTreeNode();
				// addEdgesTree only builds the node, so it has to be attached here.
				tree.addNode( addEdgesTree( tree, SECTION_CAP));
			}

			ContourTreeNode node = tree.FirstNode;
			if( node != null && node.Data != null)
				node.Data.Name = SECTION_CAP;

			return tree;
		}

		public static void addMillingTree( ContourTreeNode where, string MILLING_CAP)
		{
			Contour cont = new Contour( MILLING_CAP);
			// The flag combined with MAINFOLDER differs from the section (| 2) and path (| 1)
			// folders built in initContourTree.
			cont.ObjType = IContConst_Fields.MAINFOLDER | 64;
			ContourTreeNode node = new ContourTreeNode( cont);
			where.addNode( node);
		}

		/// <summary>
		/// Builds a folder node with the same ObjType as the milling folder but does not attach it
		/// to where; the caller must add it, as readEdgesTree does.
		/// </summary>
		public static ContourTreeNode addEdgesTree( ContourTreeNode where, string EDGES_CAP)
		{
			Contour cont = new Contour( EDGES_CAP);
			cont.ObjType = IContConst_Fields.MAINFOLDER | 64;
			ContourTreeNode node = new ContourTreeNode( cont);
			return node;
		}

		public static ContourTreeNode initContourTree( string SECTION_CAP,
				string PATH_CAP, string MILLING_CAP)
		{
			// The two-folder tree is built first, so the milling folder ends up third, which is
			// the position readContourTree renames with MILLING_CAP.
			ContourTreeNode root = initContourTree( SECTION_CAP, PATH_CAP);
			addMillingTree( root, MILLING_CAP);
			return root;
		}

		public static ContourTreeNode initContourTree( string SECTION_CAP,
				string PATH_CAP)
		{
			// The root carries no contour of its own. The order of its children matters because
			// callers rename them by position.
			ContourTreeNode root = new ContourTreeNode();


		
			Contour cont = new Contour( SECTION_CAP);
			cont.ObjType = IContConst_Fields.MAINFOLDER | 2;
			ContourTreeNode node = new ContourTreeNode( cont);
			root.addNode( node);


			cont = new Contour( PATH_CAP);
			cont.ObjType = IContConst_Fields.MAINFOLDER | 1;
			node = new ContourTreeNode( cont);
			root.addNode( node);

			return root;
		}

		/// <summary>
		/// Two null transforms are equal and a single null is unequal. Otherwise both the dir and
		/// inv arrays must match element by element within compareArrays' tolerance.
		/// </summary>
		public static bool compareTform( CyteRel.bCAD4.Tform f, CyteRel.bCAD4.Tform s)
		{
			if( f == null && s == null)
			{
				return true;
			}
			if( f == null || s == null)
			{
				return false;
			}

			return compareArrays( f.dir, s.dir) &&
				compareArrays( f.inv, s.inv);
		}

		/// <summary>
		/// Each element must differ by strictly less than 0.01. Example: 1.0 and 1.009 match, while
		/// 1.0 and 1.01 do not, because their difference is not below 0.01. Arrays of different
		/// length never match.
		/// </summary>
		public static bool compareArrays( double[] f, double[] s)
		{
			if( f == null && s == null)
			{
				return true;
			}
			if( f == null || s == null)
			{
				return false;
			}
			if( f.Length != s.Length)
			{
				return false;
			}

			for( int i = 0; i < f.Length; i ++)
			{
				if( Math.Abs( f[ i] - s[ i]) >= ToleranceAnglesDeg)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Only the first three components are read. The test is a per-axis box, not a Euclidean
		/// distance: with tolerance 0.001, (0,0,0) and (0.0009,0.0009,0.0009) match although they
		/// are about 0.00156 apart. Arrays shorter than three elements throw.
		/// </summary>
		public static bool compareVert( double [] first, double [] second,
				double tolerance)
		{
			if( first == null || second == null)
			{
				return false;
			}

			double dist_x = Math.Abs( first[ 0] - second[ 0]);
			double dist_y = Math.Abs( first[ 1] - second[ 1]);
			double dist_z = Math.Abs( first[ 2] - second[ 2]);

			if( dist_x < tolerance && dist_y < tolerance && dist_z < tolerance)
			{
				return true;
			}
			
			return false;
		}

		/// <summary>
		/// Same per-axis test as the overload above, with the fixed threshold 0.01.
		/// </summary>
		public static bool compareVert( double [] first, double [] second)
		{
			if( first == null || second == null)
			{
				return false;
			}

			double dist_x = Math.Abs( first[ 0] - second[ 0]);
			double dist_y = Math.Abs( first[ 1] - second[ 1]);
			double dist_z = Math.Abs( first[ 2] - second[ 2]);

			if( dist_x < ToleranceAnglesDeg &&
					dist_y < ToleranceAnglesDeg && dist_z < ToleranceAnglesDeg)
			{
				return true;
			}
			
			return false;
		}

		/// <summary>
		/// Adds shift's first three components to every triplet in place. vert's length must be a
		/// multiple of 3, or the last pass indexes past the end after a partial update. Example:
		/// {1,2,3, 4,5,6} shifted by {10,0,-1} becomes {11,2,2, 14,5,5}.
		/// </summary>
		public static void shift( double [] vert, double [] shift)
		{
			int j = 0;

			while( j < vert.Length)
			{
				vert[ j ++] += shift[0];
				vert[ j ++] += shift[1];
				vert[ j ++] += shift[2];
			}
		}

		/// <summary>
		/// Rotates every point in place about bp in the XY plane by angle radians, using the
		/// standard 2D rotation; z and bp[2] are untouched. Example: (1,0) about the origin by π/2
		/// becomes (about 0, 1).
		/// </summary>
		public static void rotate( double [] vert, double [] bp, double angle)
		{
			double sin = Math.Sin( angle);
			double cos = Math.Cos( angle);
			double x, y;

			for( int i = 0; i <	vert.Length; i += 3)
			{
				x = vert[ i] - bp[ 0];
				y = vert[ i + 1] - bp[ 1];
				vert[ i] = x * cos - y * sin + bp[ 0];
				vert[ i + 1] = x * sin + y * cos + bp[ 1];
			}
		}

		public static void changeVertDir( double [] vert)
		{
			// A snapshot is needed because writing reversed triplets straight into vert would
			// overwrite points that have not been read yet.
			double [] temp = new double[ vert.Length];
			Vectmatr.vectCopy( temp, vert, 0, 0, vert.Length);

			int size = vert.Length / 3;
			int i = 0;
			int j = vert.Length - 3;
			// Each pass copies the triplet at mirrored offset j of the snapshot into offset i, so
			// {A,B,C} becomes {C,B,A}.
			for( int k = 0; k < size; k ++)
			{
				Vectmatr.vectCopy( vert, temp, i, j);
				i += 3;
				j -= 3;
			}
		}


		/// <summary>
		/// Tests two 1D intervals, each expected with min no greater than max. If an end of one
		/// lies within VECT_TOLLERANCE of the facing end of the other, the answer is withTangency
		/// before any overlap test, so touching intervals count only on request. Example: [0,1] and
		/// [1.00005,2] return withTangency.
		/// </summary>
		public static bool isIntersectingSections( double min1, double max1, double min2,
			double max2, bool withTangency)
		{
			/// We'll start wit extreme cases

			if( Math.Abs( max1 - min2) < VECT_TOLLERANCE)
			{
				return withTangency;
			}
			if( Math.Abs( min1 - max2) < VECT_TOLLERANCE)
			{
				return withTangency;
			}


			// Otherwise the test is half-open: one interval's start must fall in [start, end) of
			// the other. Example: [0,1] and [0.5,2] give true because 0.5 lies in [0,1).
			if( (min2 >= min1) && (min2 < max1))
			{
				return true;
			}
			if( (min1 >= min2) && (min1 < max2))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Touching intervals are reported as not intersecting.
		/// </summary>
		public static bool isIntersectingSections( double min1, double max1, double min2,
			double max2)
		{
			return isIntersectingSections( min1, max1, min2, max2, false);
		}

		/// <summary>
		/// Only x and y are tested, and z is ignored. The rectangles overlap when both axis
		/// projections overlap under the interval rules above.
		/// </summary>
		public static bool isRectIntersect( double[] low1, double[] high1,
			double[] low2, double[] high2, bool withTangency)
		{
			if( !isIntersectingSections( low1[ 0], high1[ 0], low2[ 0], high2[ 0],
				withTangency))
			{
				return false;
			}
			if( !isIntersectingSections( low1[ 1], high1[ 1], low2[ 1], high2[ 1],
				withTangency))
			{
				return false;
			}

			return true;

		}

		public static bool isRectIntersect( double[] low1, double[] high1,
			double[] low2, double[] high2)
		{
			return isRectIntersect( low1, high1, low2, high2, false);
		}
		
		/// <summary>
		/// Takes the third component of vect_mul applied to v - v0 and v1 - v0. Values within
		/// VECT_TOLLERANCE are snapped to 0, so near-collinear points give true, the same as the
		/// non-negative side. intersects depends only on whether two results differ.
		/// </summary>
		public static bool isLeft( double[] v, double[] v0, double[] v1)
		{
			
			double[] a = Vectmatr.Vsub( v, v0);
			double[] b = Vectmatr.Vsub( v1, v0);

			double sign = Vectmatr.vect_mul( a, b)[2];

			if( Math.Abs( sign) <= ContUtil.VECT_TOLLERANCE)
			{
				sign = 0;
			}
			
			return sign >= 0;
		}

		/// <summary>
		/// A straddle test: b's endpoints must give different isLeft results against line a, and
		/// a's endpoints must do so against line b. Example: a from (0,0) to (2,0) and b from
		/// (1,-1) to (1,1) straddle each other and return true.
		/// </summary>
		public static bool intersects( double[] va0, double[] va1, double[] vb0,
			double[] vb1)
		{
			bool b;

			bool isLeft_0 = isLeft( vb1, va0, va1);
			bool isLeft_1 = isLeft( vb0, va0, va1);

			bool isLeft_2 = isLeft( va1, vb0, vb1);
			bool isLeft_3 = isLeft( va0, vb0, vb1);

			b = (isLeft_0 != isLeft_1) && (!(isLeft_2 == isLeft_3));

			return b;
		}

		/// <summary>
		/// Rules for a point in the XY box: if either coordinate exceeds high, both x and y must
		/// lie within GEOM_TOLLERANCE of high's. The same paired check is made against low when
		/// either coordinate is below low. Example with low (0,0) and high (10,10): (10.0005,10)
		/// and (5,5) return true, and (11,5) returns false.
		/// </summary>
		public static bool inRect( double[] point, double[] low, double[] high)
		{
			
			if( point[ 0] > high[ 0] || point[ 1] > high[ 1])
			{
				double dist = high[ 0] - point[ 0];
				if( Math.Abs( dist) > ContUtil.GEOM_TOLLERANCE)
				{
					return false;
				}
				dist = high[ 1] - point[ 1];
				if( Math.Abs( dist) > ContUtil.GEOM_TOLLERANCE)
				{
					return false;
				}
			}

			if( point[ 0] < low[ 0] || point[ 1] < low[ 1])
			{
				double dist = point[ 0] - low[ 0];
				if( Math.Abs( dist) > ContUtil.GEOM_TOLLERANCE)
				{
					return false;
				}
				dist = point[1] - low[ 1];
				if( Math.Abs( dist) > ContUtil.GEOM_TOLLERANCE)
				{
					return false;
				}
			}
			
			return true;
		}

		public static double[] intersection( double[] start_0, double[] start_1,
			double[] ab_0, double[] ab_1)
		{
			return intersection( start_0, start_1, ab_0, ab_1, false);
		}

		public static double[] intersection( double[] start_0, double[] start_1,
			double[] ab_0, double[] ab_1, bool additional)
		{
			// The determinant is built from the third and fourth arguments. Below MATH_TOLLERANCE
			// (1e-7) the result is null; otherwise start_0 is moved by t along (ab_0[1], -ab_0[0])
			// and keeps start_0's z. isCross only checks whether the result is null.
			double xx = start_1[ 0] - start_0[ 0];
			double yy = start_1[ 1] - start_0[ 1];
			double det = ab_0[ 1] * ab_1[ 0] - ab_1[ 1] * ab_0[ 0];

			if( Math.Abs( det) < MATH_TOLLERANCE)
			{
				return null;
			}

			double t = ( xx * ab_1[ 0] + ab_1[ 1] * yy) / det;
			double[] inter = { start_0[ 0] + t * ab_0[ 1],
				start_0[ 1] - t * ab_0[ 0], start_0[ 2]};

			if( !additional)
			{
				return inter;
			}

			// The two XY bounding boxes are built with z fixed at 0 and are checked with
			// ContPath.inRect.
			double[] low = new double[ 3];
			double[] high = new double[3];
			low[ 0] = Math.Min( start_0[ 0], start_1[ 0]);
			low[ 1] = Math.Min( start_0[ 1], start_1[ 1]);

			high[ 0] = Math.Max( start_0[ 0], start_1[ 0]);
			high[ 1] = Math.Max( start_0[ 1], start_1[ 1]);

			low[ 2] = high[ 2] = 0;

			double[] ablow = new double[ 3];
			double[] abhigh = new double[3];

			ablow[ 0] = Math.Min( ab_0[ 0], ab_1[ 0]);
			ablow[ 1] = Math.Min( ab_0[ 1], ab_1[ 1]);

			abhigh[ 0] = Math.Max( ab_0[ 0], ab_1[ 0]);
			abhigh[ 1] = Math.Max( ab_0[ 1], ab_1[ 1]);

			ablow[ 2] = abhigh[ 2] = 0;

			if( !ContPath.inRect( inter, low, high))
			{
				return null;
			}

			if( ContPath.inRect( inter, ablow, abhigh))
			{
				return null;
			}

			return inter;
		}

		/// <summary>
		/// Casts without checks, so every element must be a double[] and index must be in range.
		/// </summary>
		private static double[] getPointFast( ArrayList vector, int index)
		{
			return (double[]) vector[ index];
		}

		/// <summary>
		/// Splits a flat triplet array into a synchronized list of new three-element arrays.
		/// Because each point is a fresh copy, changing list entries never changes body.
		/// </summary>
		public static ArrayList fillVector( double[] body)
		{
			int length = body.Length;
			ArrayList result = ArrayList.Synchronized( new ArrayList( length / 3));
			for( int i = 0; i < length; i += 3)
			{
				double[] p = new double[ 3];
				Vectmatr.vectCopy( p, body, 0, i);
				result.Add( p);
			}
			return result;
		}

		public static ArrayList fillVector( ContItem item)
		{
			return fillVector( item.getShape());
		}

		/// <summary>
		/// Converts both flat arrays to point lists and tests whether the two polylines cross.
		/// </summary>
		public static bool isCross( double[] item1, double[] item2)
		{
			return isCross( fillVector( item1), fillVector( item2));
		}

		public static bool isCross( ContItem item1, ContItem item2)
		{
			return isCross( fillVector( item1), fillVector( item2));
		}

		/// <summary>
		/// Each list must hold at least one point. When an end of data1 coincides, within
		/// GEOM_TOLLERANCE, with an end of data2, the pair of segments meeting there is skipped so
		/// the shared joint is not reported as a crossing. Each end of data1 skips at most one
		/// pair; the match against data2's first point is tried first. Example: if both polylines
		/// start at the same point, segment 0 of each is never compared.
		/// </summary>
		private static bool isCross( ArrayList data1, ArrayList data2)
		{
			int part_1_idx = data1.Count - 1;
			int part_2_idx = data2.Count - 1;

			int part_1 = -1;
			int part_2 = -1;
			int part_3 = -1;
			int part_4 = -1;
			if( compareVert( (double[]) data1[ 0], (double[]) data2[ 0],
					GEOM_TOLLERANCE))
			{
				part_1 = 0;
				part_2 = 0;
			}
			else if( compareVert( (double[]) data1[ 0], (double[]) data2[ part_2_idx],
					GEOM_TOLLERANCE))
			{
				part_1 = 0;
				part_2 = part_2_idx - 1;
			}

			if( compareVert( (double[]) data1[ part_1_idx], (double[]) data2[ 0],
					GEOM_TOLLERANCE))
			{
				part_3 = part_1_idx - 1;
				part_4 = 0;
			}
			else if( compareVert( (double[]) data1[ part_1_idx],
					(double[]) data2[ part_2_idx], GEOM_TOLLERANCE))
			{
				part_3 = part_1_idx - 1;
				part_4 = part_2_idx - 1;
			}
			
			
			// The boxes are reused for every segment to avoid allocation. getLineBound2D fills
			// only x and y, so z stays 0.
			double[] startBoundLow   = new double[ 3];
			double[] endBoundLow     = new double[ 3];

			double[] startBoundHigh  = new double[ 3];
			double[] endBoundHigh    = new double[ 3];

			for( int i = 0; i < part_1_idx; i ++)
			{
				// These flags mark data1's first and last segments, which may have a skipped
				// partner in data2.
				bool isFirst_1 =  ( i == part_1);
				bool isSecond_1 = ( i == part_3);

				double[] fi_1 = getPointFast( data1, i);
				double[] fi_2 = getPointFast( data1, i + 1);

				getLineBound2D( fi_1, fi_2,
						startBoundLow, startBoundHigh);

				for( int j = 0; j < part_2_idx; j ++)
				{
					if( isFirst_1 && j == part_2)
						continue;

					if( isSecond_1 && j == part_4)
						continue;

					double[] fj_1 = getPointFast( data2, j);
					double[] fj_2 = getPointFast( data2, j + 1);

					getLineBound2D( fj_1, fj_2,
							endBoundLow, endBoundHigh);
				
					double [] time;
					// The cheap box overlap test comes first. Only pairs that pass reach the
					// straddle test, and then intersection; a non-null result counts as a
					// crossing.
					if( isIntersects2D( startBoundLow, startBoundHigh,
							endBoundLow, endBoundHigh))
					{
						if( intersects( fi_1, fi_2, fj_1, fj_2))
						{
							time = intersection( fi_1, fi_2, fj_1, fj_2);
							if( time != null)
								return true;
						}
					}


				}
			}
			
			return false;
		}

		/// <summary>
		/// Writes the ordered x and y extents of the segment into low and high, leaving their z
		/// untouched.
		/// </summary>
		public static void getLineBound2D( double[] p1, double[] p2,
			double[] low, double[] high)
		{
		

			if( p1[ 0] > p2[ 0])
			{
				low[ 0] = p2[ 0];
				high[ 0] = p1[ 0];
			}
			else
			{
				low[ 0] = p1[ 0];
				high[ 0] = p2[ 0];
			}

			if( p1[ 1] > p2[ 1])
			{
				low[ 1] = p2[ 1];
				high[ 1] = p1[ 1];
			}
			else
			{
				low[ 1] = p1[ 1];
				high[ 1] = p2[ 1];
			}
		}

		/// <summary>
		/// Any magnitude below 0.001 counts as zero, not only exact zero.
		/// </summary>
		public static bool isZero( double value)
		{
			return Math.Abs( value) < ContUtil.GEOM_TOLLERANCE;
		}

		/// <summary>
		/// Returns the direction of (x, y) in degrees, or the sentinel -1 when both coordinates are
		/// within 0.001 of zero. Near-zero x gives 90 or 270. Otherwise Atan is shifted by
		/// quadrant, giving results in (0, 360]; for example (-1,1) gives 180 - 45 = 135, and (1,0)
		/// takes the 360 + result branch and gives 360.
		/// </summary>
		public static double polarAngle( double[] point)
		{
			if( isZero( point[ 0]) && isZero( point[ 1]))
			{
				return -1;
			}

			if( isZero( point[ 0]))
			{
				if( point[ 1] > 0)
				{
					return 90;
				}
				return 270;
			}

			double result = Math.Atan( point[ 1] / point[ 0]);
			result *= 360 / ( 2 * Math.PI);
			if( point[ 0] > 0)
			{
				if( point[ 1] > 0)
				{
					return result;
				}
				
				return 360 + result;
			}

			return 180 + result;
		}

		/// <summary>
		/// Returns the turn from begin to end as seen from point, in degrees within (-180, 180].
		/// Coincident points and exactly opposite directions report 180, which pointInPolygon
		/// treats as the boundary. Example: point (0,0), begin (1,0) giving 360, end (0,1) giving
		/// 90: -270 + 360 = 90.
		/// </summary>
		public static double signedAngle( double[] point, double[] begin,
				double[] end)
		{
			double[] v1 = Vectmatr.Vsub( begin, point);
			double[] v2 = Vectmatr.Vsub( end, point);

			double angle1 = polarAngle( v1);
			double angle2 = polarAngle( v2);

			if( angle1 == -1 || angle2 == -1)
			{
				return 180;
			}

			double result = angle2 - angle1;
			
			if( Math.Abs( result) == 180)
			{
				return 180;
			}

			if( result < -180)
			{
				return result + 360;
			}
	
			if( result > 180)
			{
				return result - 360;
			}

			return result;
		}

		/// <summary>
		/// Adds up signed angles over consecutive vertex pairs. No pair wraps from the last vertex
		/// back to the first, so the shape must repeat its first vertex to close. A total beyond
		/// ±180 means the point was circled (about ±360). Example: square
		/// (0,0),(1,0),(1,1),(0,1),(0,0) seen from (0.5,0.5) gives four 90s, 360 in total, so
		/// INSIDE.
		/// </summary>
		public static int pointInPolygon( double[] point, double[] shape)
		{
			double windingAngle = 0;

			double[] prev = new double[ 3];
			double[] next = new double[ 3];

			for( int i = 3; i < shape.Length; i += 3)
			{
				Vectmatr.vectCopy( prev, shape, 0, i - 3);
				Vectmatr.vectCopy( next, shape, 0, i);

				double angle = signedAngle( point, prev, next);
				if( angle == 180)
				{
					return ContUtil.BOUNDARY;
				}
				windingAngle += angle;
			}

			if( ( windingAngle > 180) || ( windingAngle < -180))
			{
				return ContUtil.INSIDE;
			}

			return ContUtil.OUTSIDE;
		}

		/// <summary>
		/// Returns the direction from (x_b,y_b) to (x_e,y_e) in radians in [0, 2π). Rounding is
		/// clamped before Acos, and negative y mirrors the result. Example: (0,0) to (0,-1) gives
		/// π/2, then 2π - π/2 = 3π/2. Coincident points give 0/0 = NaN, which passes through the
		/// clamps and Acos unchanged.
		/// </summary>
		public static double getAbsoluteAngle( double x_b, double y_b, double
			x_e, double y_e)
		{
			double[] vector = { x_e - x_b, y_e - y_b};
			double length = Math.Sqrt( vector[ 0] * vector[ 0] + vector[ 1] *
				vector[ 1]);

			double cosinus = vector[ 0] / length;

			if( cosinus > 1.0)
				cosinus = 1.0;
			else
			{
				if( cosinus < -1.0)
					cosinus = -1.0;
			}
				
			double result = Math.Acos( cosinus);

			if( vector[ 1] < 0)
			{
				result = 2 * Math.PI - result;
			}

			return result;
		}

		/// <summary>
		/// Starts from a shift by -center. Each later stage appends a matrix to dir and puts its
		/// counterpart, built with the opposite flag or angle, in front of inv, so inv stays the
		/// reverse of dir. The first stage comes from the normal of center, X_axis and Y_axis after
		/// the shift. The second is a rotation about (0,0,1) by minus the XY direction of the
		/// transformed X axis.
		/// </summary>
		public static CyteRel.bCAD4.Tform getTform( double[] center,
			double[] X_axis, double[] Y_axis)
		{
			CyteRel.bCAD4.Tform tf = new CyteRel.bCAD4.Tform();
			tf.shift( -center[ 0], -center[ 1], -center[ 2]);

			double[] vect = new double[ 3];
			
			double[] newCenter = new double[ 3];
			double[] newX = new double[ 3];
			double[] newY = new double[ 3];

			// The three points are pushed through the shift first, so the normal is computed in
			// the shifted frame.
			tf.tformVector( newCenter, center, false);
			tf.tformVector( newX, X_axis, false);
			tf.tformVector( newY, Y_axis, false);

			CyteRel.bCAD4.Tform.calcNormal( vect, newCenter, newX, newY);

			double[] matrix = new double[ 16];
			CyteRel.bCAD4.Tform.matrNmatr( matrix, newCenter, vect[ 0], vect[ 1],
				vect[ 2], true);

			CyteRel.bCAD4.Tform.matrMatrix( tf.dir, tf.dir, matrix);

			CyteRel.bCAD4.Tform.matrNmatr( matrix, newCenter, vect[ 0], vect[ 1],
				vect[ 2], false);
			
			CyteRel.bCAD4.Tform.matrMatrix( tf.inv, matrix, tf.inv);

			// The points are transformed again after dir has changed, so the X axis angle is
			// measured in the frame left by the normal stage.
			tf.tformVector( newCenter, center, false);
			tf.tformVector( newX, X_axis, false);
			double angle = getAbsoluteAngle( 0, 0, newX[ 0], newX[ 1]);
			CyteRel.bCAD4.Tform.matrRotate( matrix, newCenter, 0, 0, 1,
				-angle);

			CyteRel.bCAD4.Tform.matrMatrix( tf.dir, tf.dir, matrix);

			CyteRel.bCAD4.Tform.matrRotate( matrix, newCenter, 0, 0, 1,
				angle);
			
			CyteRel.bCAD4.Tform.matrMatrix( tf.inv, matrix, tf.inv);

			return tf;
		}

		public static int createSimpleMesh( CyteRel.bCAD4.bCAD ctxt)
		{
			// One triangle with corners at the origin, (1,0,0) and (0,1,0), indexed 0, 1, 2, with
			// a zeroed three-element array; the method returns createSurface's result.
			double [] v = new double [] { 0, 0, 0,
			                              1, 0, 0,
			                              0, 1, 0 };
			int [] i = new int [] { 0, 1, 2 };
			int [] e = new int [ 3];
			return CyteRel.bCAD4.bCAD.createSurface( v, i, e);
		}

		/// <summary>
		/// Transforms each triplet of from into the same offset of to, which must be at least as
		/// long. Each point goes through temp, so to may be the same array as from.
		/// </summary>
		public static void tformVector( CyteRel.bCAD4.Tform tf, double[] to,
			double[] from, bool inverse)
		{
			double[] temp = new double[ 3];

			for( int i = 0; i < from.Length; i += 3)
			{
				Vectmatr.vectCopy( temp, from, 0, i);
				tf.tformVector( temp, temp, inverse);
				Vectmatr.vectCopy( to, temp, i, 0);
			}
		}
		
		/// <summary>
		/// Scans one coordinate (0, 1 or 2) of every triplet with stride 3. Example: {1,5,0, 3,2,0}
		/// with coord 0 gives 3. An empty array throws.
		/// </summary>
		public static double getMax( double[] vertex, int coord)
		{
			double result = vertex[ coord];

			for( int i = coord + 3; i < vertex.Length; i += 3)
			{
				if( vertex[ i] > result)
				{
					result = vertex[ i];
				}
			}
			return result;
		}

		/// <summary>
		/// Same stride-3 scan as getMax, keeping the smallest value.
		/// </summary>
		public static double getMin( double[] vertex, int coord)
		{
			double result = vertex[ coord];

			for( int i = coord + 3; i < vertex.Length; i += 3)
			{
				if( vertex[ i] < result)
				{
					result = vertex[ i];
				}
			}
			return result;
		}

		/// <summary>
		/// Only widens low and high to cover the vertices and never shrinks them. They must already
		/// hold real bounds: fresh zeroed arrays keep 0 as a bound when every vertex lies on one
		/// side of it.
		/// </summary>
		public static void updateBound( double[] low, double[] high, double[] vertex)
		{
			double[] xyzH = new double[ 3];
			double[] xyzL = new double[ 3];
			
			for( int i = 0; i < xyzH.Length; i ++)
			{
				xyzH [ i] = getMax( vertex, i);
				xyzL[ i] = getMin( vertex, i);
			}
			
			for( int i = 0; i < xyzH.Length; i ++)
			{
				if( xyzH [ i] > high[ i])
				{
					high[ i] = xyzH[ i];
				}

				if( ( xyzL[ i] < low[ i]))
				{
					low[ i] = xyzL[ i];
				}
			}
		}

		/// <summary>
		/// A closed XY box test with no tolerance: boxes that only touch count as intersecting,
		/// unlike the half-open rules in isRectIntersect. z is ignored.
		/// </summary>
		public static bool isIntersects2D( double[] l1,
				double[] h1, double[] l2,
				double[] h2)
		{
			if( 
					(( l2[ 0] > h1[ 0]) ||
					( l1[ 0] > h2[ 0])) ||
					( l2[ 1] > h1[ 1]) ||
					( l1[ 1] > h2[ 1])
				)
			{
				return false;
			}
		
			return true;
		}

		/// <summary>
		/// Any null argument makes this return without writing anything. One coordinate is filled
		/// for each entry of low, so low and high are expected to have three entries.
		/// </summary>
		public static void getVertexBound( double[] vertex, double[] low, double[] high)
		{
			if( vertex == null || low == null || high == null)
			{
				return;
			}
			for( int i = 0; i < low.Length; i ++)
			{
				high[ i] = getMax( vertex, i);
				low[ i] = getMin( vertex, i);
			}
		}

		/// <summary>
		/// Takes the per-array extremes first, then the extremes across arrays. vertex and each
		/// inner array must be non-empty.
		/// </summary>
		public static void getVertexBound( double[][] vertex, double[] low,
				double[] high)
		{
			double[] xH = new double[ vertex.Length]; 
			double[] xL = new double[ vertex.Length]; 

			double[] yH = new double[ vertex.Length]; 
			double[] yL = new double[ vertex.Length]; 

			double[] zH = new double[ vertex.Length]; 
			double[] zL = new double[ vertex.Length]; 

			for( int i = 0; i < vertex.Length; i ++)
			{
				xH [ i] = getMax( vertex[ i], 0);
				yH [ i] = getMax( vertex[ i], 1);
				zH [ i] = getMax( vertex[ i], 2);
				
				xL [ i] = getMin( vertex[ i], 0);
				yL [ i] = getMin( vertex[ i], 1);
				zL [ i] = getMin( vertex[ i], 2);
			}

			// The per-item extremes are plain arrays, so every item is read rather than using
			// the stride of 3 in getMin and getMax.
			low[0] = getMinAll( xL);
			low[1] = getMinAll( yL);
			low[2] = getMinAll( zL);

			high[0] = getMaxAll( xH);
			high[1] = getMaxAll( yH);
			high[2] = getMaxAll( zH);
		
		}

		private static double getMinAll( double[] values)
		{
			double result = values[ 0];
			for( int i = 1; i < values.Length; i ++)
			{
				if( values[ i] < result)
				{
					result = values[ i];
				}
			}
			return result;
		}

		private static double getMaxAll( double[] values)
		{
			double result = values[ 0];
			for( int i = 1; i < values.Length; i ++)
			{
				if( values[ i] > result)
				{
					result = values[ i];
				}
			}
			return result;
		}

		/// <summary>
		/// Sums the lengths between consecutive triplets. There is no closing segment, so a square
		/// only measures 4 when its first vertex is repeated at the end.
		/// </summary>
		public static double getPerimeter( double[] shape)
		{
			double[] prev = new double[ 3];
			double[] next = new double[ 3];

			double result = 0;

			for( int i = 3; i < shape.Length; i += 3)
			{
				Vectmatr.vectCopy( prev, shape, 0, i - 3);
				Vectmatr.vectCopy( next, shape, 0, i);

				result += Vectmatr.vectLength( Vectmatr.Vsub( next, prev));
			}
			return result;
		}

		/// <summary>
		/// Brings radians into [0, 2π) by repeated steps of 2π, so the loop count grows with the
		/// input's size. Example: -π/2 gives 3π/2, and 5π gives π.
		/// </summary>
		public static double normAngle( double angle)
		{
			while( angle < 0)
			{
				angle += 2 * Math.PI;
			}
			while( angle >= 2 * Math.PI)
			{
				angle -= 2 * Math.PI;
			}
			return angle;
		}
		
		/// <summary>
		/// Two nulls are equal and one null is unequal. Otherwise the result follows first's
		/// Equals.
		/// </summary>
		public static bool compareObject( object first, object second)
		{
			bool b;

			if( first == null && second == null)
			{
				b = true;
			}
			else if( first == null || second == null)
			{
				b = false;
			}
			else
			{
				b = first.Equals( second);
			}

			return b;
		} 

		/// <summary>
		/// Any null element makes the arrays unequal, even when both arrays hold null at the same
		/// index: {null} and {null} give false.
		/// </summary>
		public static bool compareObject( object[] first, object[] second)
		{
			bool b;

			if( first == null && second == null)
			{
				b = true;
			}
			else if( first == null || second == null)
			{
				b = false;
			}
			else if( first.Length != second.Length)
			{
				b = false;
			}
			else
			{
				b = true;
				for( int i = 0; i < first.Length; i ++)
				{
					if( first[ i] == null || second[ i] == null ||
						!first[ i].Equals( second[ i]))
					{
						b = false;
						break;
					}
				}
			}

			return b;
		} 

		/*
		** Matrix operation
		*/

		// src & dst must be 4*4 matrix
		public static void transpositionMatrix_4x4(double[] src, double[] dst)
		{
		    // src and dst must be different arrays: in place, dst[1] would be overwritten before
		    // it is read back for dst[4].
		    for(int i = 0; i < 4; i++){
			for(int j = 0; j < 4; j++){
			    double temp = src[j*4+i];
			    dst[i*4+j] = temp;
			}
		    }
		}
		
		/// <summary>
		/// A new array is returned on every call, so callers may modify it freely.
		/// </summary>
		public static double[] identityMatrix_4x4()
		{
		    return new double[] {
			1.0, 0.0, 0.0, 0.0,
			0.0, 1.0, 0.0, 0.0,
			0.0, 0.0, 1.0, 0.0,
			0.0, 0.0, 0.0, 1.0
		    };
		}
		
		//mat must be 4*4 matrix
		public static double det_4x4(double[] mat)
		{
		    // Laplace expansion along mat[0..3]. Each minor is passed column-wise, which does not
		    // change its determinant. Example: the identity gives 1.
		    double d = 0.0;

		    d = 
		        mat[ 0] * det_3x3( mat[ 5], mat[ 9], mat[13],
		                           mat[ 6], mat[10], mat[14],
		                           mat[ 7], mat[11], mat[15]) -
		        mat[ 1] * det_3x3( mat[ 4], mat[ 8], mat[12],
		                           mat[ 6], mat[10], mat[14],
		                           mat[ 7], mat[11], mat[15]) +
		        mat[ 2] * det_3x3( mat[ 4], mat[ 8], mat[12],
		                           mat[ 5], mat[ 9], mat[13],
		                           mat[ 7], mat[11], mat[15]) -
		        mat[ 3] * det_3x3( mat[ 4], mat[ 8], mat[12],
		                           mat[ 5], mat[ 9], mat[13],
		                           mat[ 6], mat[10], mat[14]);
		    
		    return d;
		} 
		
		/// <summary>
		/// Expands along a1, b1 and c1, treating (a1,a2,a3), (b1,b2,b3) and (c1,c2,c3) as the rows.
		/// </summary>
		public static double det_3x3(double a1, double a2, double a3, double b1,
				double b2, double b3, double c1, double c2, double c3)
		{
			return a1*det_2x2(b2, b3, c2, c3)-
		    	   b1*det_2x2(a2, a3, c2, c3)+
		    	   c1*det_2x2(a2, a3, b2, b3);	
		}

		public static double det_2x2(double a, double b, double c, double d)
		{
		    return a*d-b*c;
		}
		
		// res = v * m;

		public static void vect_matrix(double[] res, double[] v, double[] m)
		{
		    // The vector is treated as a row with w = 1, translation is taken from m[12..14], and
		    // there is no divide by w. The results go into locals first, so res may be the same
		    // array as v.
		    double res0 = v[0] * m[0] + v[1] * m[4] + v[2] * m[ 8] + m[12];
		    double res1 = v[0] * m[1] + v[1] * m[5] + v[2] * m[ 9] + m[13];
		    double res2 = v[0] * m[2] + v[1] * m[6] + v[2] * m[10] + m[14];
		    
		    res[ 0] = res0;
		    res[ 1] = res1;
		    res[ 2] = res2;
		}

		// return the angle between the vector from top1 to top2
		// and the vector from top1 to top3;
		// angle is in rad and lies in the range [0, Math.PI]
		public static double mth_angle_1DP(double[] top1, double[] top2, double[] top3)
		{
		    // Returns 0 when either vector is near zero length, that is when the root of the
		    // product of squared lengths is at most 1e-6. The cosine is clamped before Acos.
		    // Example: top1 at the origin, top2 (1,0,0) and top3 (0,1,0) give π/2.
		    double  xc, yc, zc, xe, ye, ze; 
		    double n, s, ss;
	    
		    xc = top2[ 0] - top1[ 0];
		    xe = top3[ 0] - top1[ 0];
		    yc = top2[ 1] - top1[ 1];
		    ye = top3[ 1] - top1[ 1];
		    zc = top2[ 2] - top1[ 2];
		    ze = top3[ 2] - top1[ 2];
		    
		    s  = xc * xe + yc * ye + zc * ze;
		    ss = Math.Sqrt((xc * xc + yc * yc + zc * zc) * 
		    	(xe * xe + ye * ye + ze * ze));
		    
		    if( ss <= 0.000001)
			return 0;

		    n = s / ss;
		    
		    if( n >= 1)
			return 0;
		    if( n <= -1)
			return Math.PI;
		    
		    return Math.Acos( n);
		}
		
		// return the angle between the vector from top to top1
		// and OX axe in XOY plane;
		// angle is in rad anb includes in the range [0, Math.PI*2)
		public static double mth_angle_0DP(double[] top, double[] top1)
		{
		    // A point 100 units along +x serves as the reference direction. When top1 lies below
		    // top, the unsigned angle is mirrored. Example: top at the origin and top1 (0,-1) give
		    // 2π - π/2 = 3π/2.
		    double[] tmp = { top[0] + 100, top[1], top[2] };
		    
		    if( top1[ 1] >= top[ 1])
		    {
		    	return mth_angle_1DP( top, tmp, top1);
		    }
		    else
		    {
		    	return 2 * Math.PI - mth_angle_1DP( top, tmp, top1);
		    }

		}

		// return the angle between the vector from top to top1
		// and the vector from top to top2, oriented anti-clockwise
		// angle is in rad anb includes in the range [0, Math.PI*2)
		public static double mth_angle_DP(double[] top, double[] top1, double[] top2)
		{
		    // Example: a1 = 3π/2 and a2 = π/2 give 2π - π = π.
		    double a1 = mth_angle_0DP( top, top1);
		    double a2 = mth_angle_0DP( top, top2);
		    
		    if( a1 < a2)
			return a2 - a1;

		    return 2 * Math.PI - (a1 - a2);
		}
		
		// find the right-lower point
		// pass not closed path
		public static int findLR(double[] vert)
		{
			// Returns the flat offset (a multiple of 3) of the vertex with the lowest y, breaking
			// exact ties by the larger x. Example: {0,0,0, 2,0,0, 1,-1,0} gives 6.
			double[] base1 = new double[2];
	
			base1[0] = vert[0];
			base1[1] = vert[1];
			int res = 0;
			
			for (int i = 3; i < vert.Length; i += 3)
			{
				if (vert[i+1] < base1[1] || 
						( vert[i+1] == base1[1] && 
						 vert[i] > base1[0]))
				{
					res = i;
					base1[ 0] = vert[i];
					base1[ 1] = vert[i+1];
				}
			}
			return(res);
		}

		// path describes closed contour
		public static double[] getPrevPoint(double[] path, int curIdx)
		{
			// Wraps past the start of the array and recursively skips neighbours within
			// GEOM_TOLLERANCE. Example: with four points where the last repeats the first, offset
			// 0 steps to 9, finds a duplicate, and returns the point at 6. curIdx must be a
			// multiple of 3.
			double[] cur = {path[ curIdx], path[ curIdx + 1], path[ curIdx + 2]};
			curIdx -= 3;
			curIdx = (curIdx < 0) ? path.Length + curIdx : curIdx; 
			curIdx %= path.Length;

			double[] prev = {path[ curIdx], path[ curIdx + 1], path[ curIdx + 2]};

			if (compareVert(prev, cur, ContUtil.GEOM_TOLLERANCE))
			{
				prev = getPrevPoint(path, curIdx);
			}
			return prev;
		}

		// path describes closed contour
		public static double[] getNextPoint(double[] path, int curIdx)
		{
			// The mirror of getPrevPoint: it wraps past the end and skips coincident neighbours.
			double  [] cur = {path[ curIdx], path[ curIdx + 1], path[ curIdx + 2]};
			curIdx += 3;
			curIdx %= path.Length;

			double  [] next = {path[ curIdx], path[ curIdx + 1], path[ curIdx + 2]};

			if (compareVert(next, cur, ContUtil.GEOM_TOLLERANCE))
			{
				next = getNextPoint(path, curIdx);
			}
			return next;
		}
		/// <summary>
		/// The lowest-then-rightmost vertex is always convex, so the turn there settles the
		/// contour's orientation. The result is true when the third component of vect_mul(prev - p,
		/// next - p) is positive; collinear neighbours give false.
		/// </summary>
		public static bool clockWise(double[] vert)
		{
			int idx = findLR(vert);
			double[] right_low = { vert[ idx], vert[ idx + 1], vert[ idx + 2]};
			double[] prev = getPrevPoint(vert, idx);
			double[] next = getNextPoint(vert, idx);
			
			double[] v1 = Vectmatr.Vsub( prev, right_low);
			double[] v2 = Vectmatr.Vsub( next, right_low);
			double[] vp = Vectmatr.vect_mul( v1, v2);
			return vp[ 2] > 0;
		}
		
		// vec0 = e - s
		private static double getCos(double[] e, double[] s, double[] vec0)
		{
		    // The XY direction from s to e is normalized, so with a unit vec0 the dot product is a
		    // cosine; its sign shows which side of s the point e lies on.
		    double[] sa = Vectmatr.Vsub( e, s);
		    sa[ 2] = 0;

		    Vectmatr.vectNormal( sa);
	    
		    return Vectmatr.Vdot( vec0, sa);
		}

		/// <summary>
		/// Returns NaN when the boxes lO–hO and l–h do not overlap under isRectIntersect's
		/// half-open rules. Callers must test for it with double.IsNaN, since NaN fails every
		/// comparison. Otherwise it gives the same result as the three-argument overload.
		/// </summary>
		public static double getDistance(double[] from, double[] s, double[] e,
				double[] l, double[] h, double[] lO, double[] hO)
		{
		    if( !isRectIntersect( lO, hO, l, h))
		    {
		    	return Double.NaN;
		    }

		    double[] vec0 = Vectmatr.Vsub( e, s);
		    vec0[ 2] = 0;

		    double len = Vectmatr.vectLength( vec0);
		    
		    if( len < GEOM_TOLLERANCE)
		    {
				return Vectmatr.vectDist3( s, from);
		    }

		    Vectmatr.vectNormal( vec0);
		     
		    double x = -vec0[ 1], y = vec0[ 0];
		    double C = -(s[0]*x + s[1]*y);
		    double mod = Math.Abs( x * from[ 0] + y * from[ 1] + C);

		    double cos1 = getCos( from, s, vec0);
		    Vectmatr.vectMulconst( vec0, -1);		   
		    double cos2 = getCos( from, e, vec0);
		    
		    if ( cos1 >= 0 && cos2 >= 0)
			return mod;

		    if( cos1 < 0)
				return Vectmatr.vectDist3( from, s);
	    
		    return Vectmatr.vectDist3( from, e);
		}

		public static double getDistance(double[] from, double[] s, double[] e)
		{
		    // Measures the XY distance from from to segment s–e. A segment shorter than 0.001 in
		    // XY falls back to vectDist3 to s. Otherwise mod is the distance to the line, used
		    // only when the foot falls between the ends. Example: s (0,0), e (2,0), from (1,3)
		    // gives 3; from (-1,1) gives √2 to s.
		    double[] vec0 = Vectmatr.Vsub( e, s);
		    vec0[ 2] = 0;

		    double len = Vectmatr.vectLength( vec0);
		    
		    if( len < GEOM_TOLLERANCE)
		    {
				return Vectmatr.vectDist3( s, from);
		    }
		     
		    Vectmatr.vectNormal( vec0);
		     
		    double x = -vec0[ 1], y = vec0[ 0];
		    double C = -(s[0]*x + s[1]*y);
		    double mod = Math.Abs( x * from[ 0] + y * from[ 1] + C);

		    double cos1 = getCos( from, s, vec0);
		    // Reversing the direction makes cos2 test whether the point lies behind e, the same
		    // way cos1 tests s.
		    Vectmatr.vectMulconst( vec0, -1);		   
		    double cos2 = getCos( from, e, vec0);
		    
		    if ( cos1 >= 0 && cos2 >= 0)
			return mod;

		    if( cos1 < 0)
				return Vectmatr.vectDist3( from, s);
	    
		    return Vectmatr.vectDist3( from, e);
		}

		/// <summary>
		/// Finds the XY foot of the perpendicular from from onto the line s–e, then maps its
		/// fraction along the edge onto wS–wE. Example: s (0,0,0), e (2,0,0), from (0.5,1), wS
		/// (0,0,10), wE (0,0,14): the foot is 0.25 along, so the result is (0,0,11).
		/// </summary>
		public static double[] getWorldNearestEdgePoint( double[] from, 
				double[] s, double[] e, double[] wS, double[] wE)
		{
		    double[] vec0 = Vectmatr.Vsub( e, s);
		    vec0[ 2] = 0;

		    double len = Vectmatr.vectLength( vec0);
		    
		    if( len < GEOM_TOLLERANCE)
		    {
				// For an edge of zero XY length, the result copies the world point paired with
				// whichever of e and s has the smaller z.
				if( e[ 2] < s[ 2])
				{
					return new double[] { wE[0], wE[1], wE[2]};
				}
				return new double[] { wS[0], wS[1], wS[2]};
		    }
		     
		    Vectmatr.vectNormal( vec0);
		     
		    double x1 = -vec0[ 1];
		    double y1 = vec0[ 0];

		    double[] vec1 = { -vec0[ 1],  vec0[ 0], vec0[ 2]};
		    double x2 = -vec1[ 1];
		    double y2 = vec1[ 0];

		    double slmx = from[ 0] - s[ 0];
		    double slmy = from[ 1] - s[ 1];
		    
		    // With the unit direction (dx, dy), det works out to -1 and t to the signed distance
		    // of the foot from s, so nearestInter is s + t·(dx, dy).
		    double det = y1 * x2 - y2 * x1;
		    double dltT = slmx * x2 + slmy * y2;
		    
		    double t = dltT / det;
		    
		    double[] nearestInter = { s[ 0] + t * y1, s[ 1] - t * x1, 0};

		    Vectmatr.Vsub( vec0, nearestInter, s);
		    Vectmatr.Vsub( vec1, nearestInter, e);

		    vec0[ 2] = vec1[ 2] = 0;
		     
		    double d_s = Vectmatr.vectLength( vec0);
		     
		    double d_e = Vectmatr.vectLength( vec1);

		    double[] worldStart = new double[ 3];

		    double relDist;
		    // When the foot lies inside or past e, the fraction is measured from wS toward wE.
		    // When it lies before s, it is measured from wE toward wS.
		    if( d_s < len && d_e < len)
		    {
				relDist = (d_s / len);
				Vectmatr.Vsub( vec0, wE, wS);
				Vectmatr.vectCopy( worldStart, wS);
		    }
		    else if( d_s > len)
		    {
				// Can't be in case of legal data !!!
				relDist = (d_s / len);
				Vectmatr.Vsub( vec0, wE, wS);
				Vectmatr.vectCopy( worldStart, wS);
		    }
		    else
		    {
				relDist = (d_e / len);
				Vectmatr.Vsub( vec0, wS, wE);
				Vectmatr.vectCopy( worldStart, wE);
		    }

		    double relDist_d = Vectmatr.vectLength( vec0);
		    len = relDist_d * relDist;

		    Vectmatr.vectNormal( vec0);
		    Vectmatr.vectMulconst( vec0, len);
		    // nearestInter is reused as the output: worldStart plus the world edge direction
		    // scaled by the world length times the fraction.
		    Vectmatr.Vsum( nearestInter, vec0, worldStart);
		    return nearestInter;
		}
		
		private static double getSecAng( double[] dir, double[] v1, double[] v2)
		{
			// v1 and v2 are normalized in place. getStartAng passes outVec as both dir and v2, so
			// dir changes as well.
			Vectmatr.vectNormal( v1);
			Vectmatr.vectNormal( v2);
			
			// Opposite unit vectors sum to nearly zero, giving π/2. Otherwise the sum's angle
			// relative to dir is wrapped and folded into [0, π]. Example: v1 (1,0) and dir = v2
			// (0,1) give π/4 - π/2 + 2π = 7π/4, folded to 3π/4.
			double[] vec = Vectmatr.Vsum( v1, v2);

			if( Vectmatr.vectLength( vec) < VECT_TOLLERANCE)
			{
				return Math.PI/2;
			}

			double angle1 = getAbsoluteAngle( 0, 0, vec[ 0], vec[ 1]);
			double angle2 = getAbsoluteAngle( 0, 0, dir[ 0], dir[ 1]);

			double result = angle1 - angle2;

			if( result < 0)
			{
				result += 2 * Math.PI;
			}

			if( result > Math.PI)
			{
				return result - Math.PI;
			}

			return result;
		}

		/// <summary>
		/// Without a previous contour, inVec is the negated start tangent. Provided tangent returns
		/// the same direction both times, the vectors cancel and the result is π/2, matching
		/// getEndAng's value with no next contour.
		/// </summary>
		public static double getStartAng( Contour prev, Contour cur)
		{
			double[] inVec;
			if( prev != null)
			{
				inVec = prev.tangent( false);
			}
			else // when current is the first contour
			{
				inVec = cur.tangent( true);
				Vectmatr.vectMulconst( inVec, -1);
			}

			double[] outVec = cur.tangent( true);

			return getSecAng( outVec, inVec, outVec);
		}

		/// <summary>
		/// The end angle of cur is the start angle of next with cur as its predecessor, so
		/// neighbouring contours share one junction angle.
		/// </summary>
		public static double getEndAng( Contour cur, Contour next)
		{
			if( next == null)
			{
				return Math.PI/2;
			}
			return getStartAng( cur, next);
		}
	}
}
